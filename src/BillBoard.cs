/*
 * Each frame, turns the object so its forward axis points along the line from the camera to the
 * object, keeping its face toward the view.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour
{
	public GameObject	_camera;

	void Start () {
		// カメラの座標を向く
		Vector3 diff = this.gameObject.transform.position - _camera.transform.position;
		Quaternion q = Quaternion.LookRotation(diff);
		this.gameObject.transform.rotation = q;
	}

	void Update () {
		// カメラの座標を向く
		Vector3 diff = this.gameObject.transform.position - _camera.transform.position;
		Quaternion q = Quaternion.LookRotation(diff);
		this.gameObject.transform.rotation = q;
	}
}
