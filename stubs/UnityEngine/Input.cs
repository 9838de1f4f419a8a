// Stand-in for the Unity engine: input state that the host sets before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }

	public enum DeviceOrientation { Unknown = 0, LandscapeLeft = 3, LandscapeRight = 4 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static Touch[] _touches = new Touch[0];
		static bool _mouseHeld, _mouseUp;
		static readonly HashSet<KeyCode> _keysDown = new HashSet<KeyCode>(), _keysUp = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();
		static string[] _joysticks = new string[0];

		public static Touch[] touches { get { return _touches; } set { _touches = value ?? new Touch[0]; } }
		public static int touchCount { get { return _touches.Length; } }
		public static Vector3 mousePosition { get; set; }
		public static DeviceOrientation deviceOrientation { get; set; }

		public static bool GetMouseButton(int button) { return button == 0 && _mouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && _mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return _keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return _keysUp.Contains(key); }
		public static float GetAxisRaw(string axisName) { float v; return _axes.TryGetValue(axisName, out v) ? v : 0f; }
		public static string[] GetJoystickNames() { return (string[])_joysticks.Clone(); }

		// Host side.
		public static void SetMouseButton(bool held) { _mouseHeld = held; }
		public static void ReleaseMouseButton() { _mouseHeld = false; _mouseUp = true; }
		public static void PressKey(KeyCode key) { _keysDown.Add(key); }
		public static void ReleaseKey(KeyCode key) { _keysUp.Add(key); }
		public static void SetAxisRaw(string axisName, float value) { _axes[axisName] = value; }
		public static void SetJoystickNames(params string[] names) { _joysticks = names ?? new string[0]; }

		// Clears the one-frame flags; called by the loop at the end of a frame.
		internal static void EndFrame()
		{
			_mouseUp = false;
			_keysDown.Clear();
			_keysUp.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			_touches = new Touch[0];
			_mouseHeld = false;
			mousePosition = Vector3.zero;
			deviceOrientation = DeviceOrientation.Unknown;
			_axes.Clear();
			_joysticks = new string[0];
		}
	}
}
