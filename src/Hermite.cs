/*
 * Moves the object along a cubic Hermite path while always looking at _target. Segment i runs from
 * _posArray[i] with tangent _dirArray[i] to the next point over _timeArray[i] seconds. At the end
 * it snaps to the last reachable point and activates _fadeout once. When _lastReverse is set and
 * CameraReverse equals 1, the final point and tangent are mirrored in x before moving starts.
 */
using UnityEngine;

public class Hermite : MonoBehaviour
{
	public Vector3[]	_posArray;
	public Vector3[]	_dirArray;
	public Vector3		_target;
	public float[]		_timeArray;
	public GameObject	_fadeout;
	public bool			_lastReverse;

	private int			_length;
	private int			_index;
	private float		_time;

	void Start () {
		// Segment count is the shortest array length minus one; e.g. 4 points, 4 tangents and 3
		// times give 2 segments ending at _posArray[2].
		_length = Mathf.Min(_posArray.Length,
							Mathf.Min(_dirArray.Length,
								_timeArray.Length)) - 1;

		if(_lastReverse && PlayerPrefs.GetInt("CameraReverse") == 1){
			_posArray[_posArray.Length-1].x *= -1f;
			_dirArray[_dirArray.Length-1].x *= -1f;
		}
	}

	void Update () {
		if(_index == _length){
			return;
		}

		_time += Time.deltaTime;
		if(_time >= _timeArray[_index]){
			_time -= _timeArray[_index];
			_index++;
			if(_index == _length){
				this.gameObject.transform.position = _posArray[_index];
				if(_fadeout){
					_fadeout.SetActive(true);
					_fadeout = null;
				}
				return;
			}
		}

		Vector3 P0 = _posArray[_index];
		Vector3 T0 = _dirArray[_index];
		Vector3 P1 = _posArray[_index+1];
		Vector3 T1 = _dirArray[_index+1];

		float[] x = {P0.x, T0.x, P1.x, T1.x};
		float[] y = {P0.y, T0.y, P1.y, T1.y};
		float[] z = {P0.z, T0.z, P1.z, T1.z};

		float t = _time / _timeArray[_index];
		float t2 = t * t;
		float t3 = t * t * t;
		// Hermite basis expanded in powers of t: t=0 yields P0 and t=1 yields P1.
		float tx = (2.0f*x[0] + x[1] - 2.0f*x[2] + x[3]) * t3 + (-3.0f*x[0] - 2.0f*x[1] + 3.0f*x[2] - x[3]) * t2 + x[1] * t + x[0];
		float ty = (2.0f*y[0] + y[1] - 2.0f*y[2] + y[3]) * t3 + (-3.0f*y[0] - 2.0f*y[1] + 3.0f*y[2] - y[3]) * t2 + y[1] * t + y[0];
		float tz = (2.0f*z[0] + z[1] - 2.0f*z[2] + z[3]) * t3 + (-3.0f*z[0] - 2.0f*z[1] + 3.0f*z[2] - z[3]) * t2 + z[1] * t + z[0];

		Vector3 current = new Vector3(tx, ty, tz);
		this.gameObject.transform.position = current;

		Vector3 diff = _target - current;
		this.gameObject.transform.rotation = Quaternion.LookRotation(diff);
	}
}
