// Stand-in for the Unity engine: a screen-space texture whose rectangle answers hit tests; nothing is drawn.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }

		// Screen rectangle in pixels, y up: position is the centre and localScale the size as fractions of the screen,
		// pixelInset adds pixels to both. Answers whatever the object's active state.
		public bool HitTest(Vector3 screenPosition)
		{
			float w = Screen.width, h = Screen.height;
			Vector3 pos = transform.position, scale = transform.localScale;
			Rect inset = pixelInset;
			float x = pos.x * w - scale.x * w / 2 + inset.x, y = pos.y * h - scale.y * h / 2 + inset.y;
			return screenPosition.x >= x && screenPosition.x < x + scale.x * w + inset.width
				&& screenPosition.y >= y && screenPosition.y < y + scale.y * h + inset.height;
		}
	}
}
