// Stand-in for the Unity engine: a plain texture holder.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
