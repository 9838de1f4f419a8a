// Stand-in for the Unity engine: immediate-mode GUI calls that are taken and draw nothing.
namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void Label(Rect position, string text) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}
