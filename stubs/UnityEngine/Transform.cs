// Stand-in for the Unity engine: position, rotation and scale of an object, relative to its parent.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Transform _parent;
		private Vector3 _localPosition = Vector3.zero;
		private Quaternion _localRotation = Quaternion.identity;
		private Vector3 _localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = new Quaternion(System.Numerics.Quaternion.Normalize(value._q)); } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

		public Vector3 position
		{
			get { return _parent == null ? _localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, _localPosition); }
			set { _localPosition = _parent == null ? value : Vector3.Scale(Inverse(_parent.lossyScale), Quaternion.Inverse(_parent.rotation) * (value - _parent.position)); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// Re-parenting keeps the world position, rotation and scale, as the engine does.
		public Transform parent
		{
			get { return _parent; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				SetParentLocal(value);
				position = p;
				rotation = r;
				_localScale = _parent == null ? s : Vector3.Scale(s, Inverse(_parent.lossyScale));
			}
		}

		// Re-parents keeping the local values (used when copying objects).
		internal void SetParentLocal(Transform p)
		{
			if (_parent != null) {
				_parent.children.Remove(this);
			}
			_parent = p;
			if (p != null) {
				p.children.Add(this);
			}
		}

		// Turns forward towards the point, up kept near world up; nothing when the point is here.
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 dir = worldPosition - position;
			if (dir.magnitude > 1e-5f) {
				rotation = Quaternion.LookRotation(dir);
			}
		}

		// Degrees about an axis given in the object's own space.
		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = _localRotation * Quaternion.AngleAxis(angle, axis);
		}

		// Radians about an axis given in the object's own space.
		public void RotateAroundLocal(Vector3 axis, float angle)
		{
			Rotate(axis, angle * Mathf.Rad2Deg);
		}

		private static Vector3 Inverse(Vector3 s) { return new Vector3(1 / s.x, 1 / s.y, 1 / s.z); }
	}
}
