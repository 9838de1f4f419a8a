// Stand-in for the Unity engine: a particle system that is alive for its duration after its object started.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		float _startTime;

		public float duration { get; set; } = 5f;

		public bool IsAlive() { return Time.time - _startTime < duration; }

		internal override void EngineStart() { _startTime = Time.time; }
	}
}
