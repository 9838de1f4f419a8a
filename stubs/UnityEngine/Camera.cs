// Stand-in for the Unity engine: a perspective camera that maps world points to the viewport; nothing is rendered.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;

		// The first enabled camera on an active object tagged MainCamera.
		public static Camera main
		{
			get {
				foreach (Camera c in GameObject.ActiveComponents<Camera>()) {
					if (c.enabled && c.gameObject.tag == "MainCamera") {
						return c;
					}
				}

				return null;
			}
		}

		// x and y run 0..1 across the view, z is the distance along the camera's forward.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			float x = Vector3.Dot(d, transform.right), y = Vector3.Dot(d, transform.up), z = Vector3.Dot(d, transform.forward);
			float halfH = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
			float halfW = halfH * Screen.width / Screen.height;
			return new Vector3(0.5f + x / (2f * halfW), 0.5f + y / (2f * halfH), z);
		}
	}
}
