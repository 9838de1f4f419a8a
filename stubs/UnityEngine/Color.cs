// Stand-in for the Unity engine: RGBA colour.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color clear { get { return new Color(0, 0, 0, 0); } }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}
}
