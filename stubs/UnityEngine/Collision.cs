// Stand-in for the Unity engine: a contact reported by the host with OnCollisionEnter/Stay/Exit messages.
namespace UnityEngine
{
	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}
}
