// Stand-in for the Unity engine: a collider, passed by the host with OnTriggerEnter/Stay/Exit messages.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
