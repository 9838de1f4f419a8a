// Stand-in for the Unity engine: the application's platform, language, levels and quitting.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer,
		IPhonePlayer,
		Android
	}

	public enum SystemLanguage
	{
		English,
		Japanese
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }
		public static SystemLanguage systemLanguage { get; set; }
		public static string loadedLevelName { get; internal set; }
		public static int targetFrameRate { get; set; }
		// Set once the game asked to quit, for the host to read.
		public static bool quitRequested { get; private set; }

		public static void LoadLevel(string name)
		{
			Host.LoadLevel(name, false);
		}

		public static void LoadLevelAdditive(string name)
		{
			Host.LoadLevel(name, true);
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		internal static void Reset()
		{
			platform = RuntimePlatform.WindowsPlayer;
			systemLanguage = SystemLanguage.English;
			loadedLevelName = "";
			targetFrameRate = -1;
			quitRequested = false;
		}
	}
}
