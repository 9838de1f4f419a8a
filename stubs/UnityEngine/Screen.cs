// Stand-in for the Unity engine: screen size and orientation as the host sets them.
namespace UnityEngine
{
	public enum ScreenOrientation { Unknown = 0, LandscapeLeft = 3, LandscapeRight = 4 }

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; }
		public static ScreenOrientation orientation { get; set; }

		internal static void Reset()
		{
			width = 1280;
			height = 720;
			dpi = 0f;
			orientation = ScreenOrientation.Unknown;
		}
	}
}
