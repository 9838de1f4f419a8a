// Stand-in for the Unity engine: rotations, with the arithmetic done by System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Quaternion
	{
		internal N.Quaternion _q;

		internal Quaternion(N.Quaternion q)
		{
			_q = q;
		}

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// A zero axis gives identity, as in the engine.
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			axis.Normalize();
			if (axis.magnitude == 0) {
				return identity;
			}
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(axis.ToNumerics(), angle * Mathf.Deg2Rad));
		}

		// Degrees, applied about z, then x, then y.
		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(euler.y * Mathf.Deg2Rad, euler.x * Mathf.Deg2Rad, euler.z * Mathf.Deg2Rad));
		}

		// Turns Vector3.forward onto forward, keeping Vector3.up as near up as it can; identity for zero.
		public static Quaternion LookRotation(Vector3 forward)
		{
			forward.Normalize();
			if (forward.magnitude == 0) {
				return identity;
			}
			Vector3 right = Vector3.Cross(Vector3.up, forward);
			right.Normalize();
			if (right.magnitude == 0) {
				// Straight up or down: the shortest turn from forward, as the engine does.
				return AngleAxis(forward.y > 0 ? -90 : 90, Vector3.right);
			}
			Vector3 up = Vector3.Cross(forward, right);
			N.Matrix4x4 m = N.Matrix4x4.Identity;
			m.M11 = right.x; m.M12 = right.y; m.M13 = right.z;
			m.M21 = up.x; m.M22 = up.y; m.M23 = up.z;
			m.M31 = forward.x; m.M32 = forward.y; m.M33 = forward.z;
			return new Quaternion(N.Quaternion.Normalize(N.Quaternion.CreateFromRotationMatrix(m)));
		}

		internal static Quaternion Inverse(Quaternion q) { return new Quaternion(N.Quaternion.Inverse(q._q)); }

		// Rotates by b first, then by a.
		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(N.Quaternion.Multiply(a._q, b._q)); }

		public static Vector3 operator *(Quaternion q, Vector3 v) { return Vector3.From(N.Vector3.Transform(v.ToNumerics(), q._q)); }
	}
}
