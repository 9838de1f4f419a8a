// Stand-in for the Unity engine: a screen-space text holder; nothing is drawn.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public Vector2 pixelOffset { get; set; }
	}
}
