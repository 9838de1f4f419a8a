// Stand-in for the Unity engine: device facts as the host sets them.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceModel { get; set; } = "";
		public static bool supportsShadows { get; set; } = true;

		internal static void Reset()
		{
			deviceModel = "";
			supportsShadows = true;
		}
	}
}
