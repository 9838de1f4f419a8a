/*
 * Camera that, once SetTarget hands it a target, turns each frame toward a smoothed copy of the
 * target's position. TRACE mode keeps it at its base position with a 35 degree field of view. The
 * zoom modes ease it back toward the base and ramp the field of view to the matching _zoomFov
 * entry. The mode is public state written by BtnZoom and CameraZoomInit.
 */
using UnityEngine;

public class CameraTrace : MonoBehaviour {
	
	public float _zoomSpeed;	
	public float[] _zoomFov = new float[3];
	public MODE _mode = MODE.TRACE;
	
	private GameObject _target;
	private Vector3 _base;
	private Vector3 _preTarget;
	private float _fov;	
	
	//--------------------------------------------------//	
	public enum MODE {
	//--------------------------------------------------//
		ZOOM_1,
		ZOOM_2,
		ZOOM_3,
		TRACE,
	};

	//--------------------------------------------------//	
	void Start () {
	//--------------------------------------------------//
		_fov = gameObject.camera.fieldOfView;
	}
	
	//--------------------------------------------------//
	void Update () {
	//--------------------------------------------------//
		if(_target == null) {
			return;
		}
		
		float value = 0.2f;
		// Moves 20% of the way toward the target each frame, e.g. a smoothed x of 0 and a target
		// at 10 give 2, then 3.6; the pace depends on frame rate.
		Vector3 pos = _preTarget * (1.0f - value) + _target.transform.position * value;
		
		_preTarget = pos;
		gameObject.transform.LookAt (_preTarget);		
		
		if(_mode == MODE.TRACE) {
			Vector3 pos_ = _base;
			
			gameObject.transform.position = pos_;
			gameObject.camera.fieldOfView = 35.0f;
		}
		else {
			// Halves the gap to _base every frame, so the camera settles back onto it.
			gameObject.transform.position = (_base + gameObject.transform.position)/2.0f;
			float fov = gameObject.camera.fieldOfView;
			float diff;
			
			switch(_mode) {
			case MODE.ZOOM_1:
				diff = _zoomFov[0];
				break;
			case MODE.ZOOM_2:
				diff = _zoomFov[1];
				break;
			case MODE.ZOOM_3:
				diff = _zoomFov[2];
				break;
			default:
				diff = _zoomFov[0];
				break;
			}
			
			// Steps toward the goal at _zoomSpeed per second without overshooting, e.g. 35 toward
			// 20 at speed 30 with 0.1 s frames gives 32.
			if(fov < diff) {
				fov += _zoomSpeed * Time.deltaTime;
				if(fov > diff) {
					fov = diff;
				}
			}
			else if(fov > diff) {
				fov -= _zoomSpeed * Time.deltaTime;
				if(fov < diff) {
					fov = diff;
				}
			}
			
			gameObject.camera.fieldOfView = fov;
		}
	}

	//--------------------------------------------------//
	public void SetTarget(GameObject target) {
	//--------------------------------------------------//
		_target = target;
		_base = gameObject.transform.position;
		_preTarget = _target.transform.position;
		// Alternates between calls. A stored 1 mirrors the base across x = 0 and writes back 0. A
		// stored 0, also read when the key is missing, leaves the base alone and writes back 1.
		int revInt = (int)PlayerPrefs.GetInt("CameraReverse");
		if(revInt == 1)
		{
			_base.x *= -1;
		}
		PlayerPrefs.SetInt("CameraReverse",(revInt + 1)%2);
	}
}
