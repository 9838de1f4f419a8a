// Stand-in for the Unity engine: a plain material holder.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
