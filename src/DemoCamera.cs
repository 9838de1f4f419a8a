/*
 * Orbits the object around _target about _axis at _speed degrees per second, turning it to face
 * the target every frame. Once _time seconds have passed, it activates _fadeout.
 */
using UnityEngine;

public class DemoCamera : MonoBehaviour
{
	public GameObject	_fadeout;
	public  Vector3		_target = new Vector3(0f, 0f, 0f);
	public  float		_speed = 30;
	public  float		_time = 5.0f;
	public  Vector3		_axis = new Vector3(0f, 1f, 0f);
	private float		_startTime;

	void Start () {
		_startTime = Time.time;
	}

	void Update () {
		float time = Time.time - _startTime;
		if(time >= _time && _fadeout){
			_fadeout.SetActive(true);
			// Clearing the reference makes the check fail on later frames, so the activation
			// happens once.
			_fadeout = null;
		}

		// target と camera の相対位置を計算
		Vector3 relative = this.gameObject.transform.position - _target;

		// 回転
		float angle = _speed * Time.deltaTime;
		Quaternion q = Quaternion.AngleAxis(angle, _axis);
		relative = q * relative;

		// 公転後の座標とする
		Vector3 currentPos = _target + relative;

		// カメラの座標を更新. ターゲットを向く.
		this.gameObject.transform.position = currentPos;
		// -relative points from the camera to the target, so the view stays on it throughout the
		// orbit.
		this.gameObject.transform.rotation = Quaternion.LookRotation(-relative);
	}
}
