// Stand-in for the Unity engine: rigid bodies moved by a plain integration step (no collision detection).
namespace UnityEngine
{
	public enum ForceMode { Acceleration = 5, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		/// <summary>
		/// Gravity is fixed here; Unity takes it from Physics.gravity, which has this value by
		/// default but can be changed.
		/// </summary>
		static readonly Vector3 _gravity = new Vector3(0f, -9.81f, 0f);
		Vector3 _acceleration, _angularAcceleration;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }	// rad/s about world axes
		public bool useGravity { get; set; } = true;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.VelocityChange) {
				velocity += force;
			}
			else {
				_acceleration += force;
			}
		}

		public void AddTorque(float x, float y, float z, ForceMode mode)
		{
			Vector3 torque = new Vector3(x, y, z);
			if (mode == ForceMode.VelocityChange) {
				angularVelocity += torque;
			}
			else {
				_angularAcceleration += torque;
			}
		}

		// The torque is given in the body's own axes.
		public void AddRelativeTorque(float x, float y, float z, ForceMode mode)
		{
			Vector3 torque = transform.rotation * new Vector3(x, y, z);
			AddTorque(torque.x, torque.y, torque.z, mode);
		}

		public Vector3 GetPointVelocity(Vector3 worldPoint)
		{
			// The body spins about the object's position here, where Unity uses the body's centre
			// of mass.
			return velocity + Vector3.Cross(angularVelocity, worldPoint - transform.position);
		}

		public void Sleep()
		{
			velocity = angularVelocity = _acceleration = _angularAcceleration = Vector3.zero;
		}

		// Called by the loop after each FixedUpdate.
		internal static void StepAll(float dt)
		{
			foreach (Rigidbody body in GameObject.ActiveComponents<Rigidbody>()) {
				body.Step(dt);
			}
		}

		void Step(float dt)
		{
			Vector3 v = velocity + ((useGravity ? _gravity : Vector3.zero) + _acceleration) * dt;
			Vector3 w = angularVelocity + _angularAcceleration * dt;
			_acceleration = _angularAcceleration = Vector3.zero;
			velocity = v * Mathf.Max(0f, 1f - dt * drag);
			angularVelocity = w * Mathf.Max(0f, 1f - dt * angularDrag);
			transform.position += velocity * dt;
			float angle = angularVelocity.magnitude * dt;
			if (angle > 0f) {
				transform.rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, angularVelocity / angularVelocity.magnitude) * transform.rotation;
			}
		}
	}
}
