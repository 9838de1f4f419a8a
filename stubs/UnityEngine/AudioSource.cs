// Stand-in for the Unity engine: a sound source that only holds its volume and pitch; nothing plays.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
	}
}
