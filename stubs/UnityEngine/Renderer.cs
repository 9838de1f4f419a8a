// Stand-in for the Unity engine: a renderer that only holds its material and enabled flag.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
	}
}
