/*
 * A trigger zone that times how long an object with the given tag stays inside. Entering turns it
 * ON, and leaving resets it to OFF and the timer image. Staying _clearTime seconds spawns the
 * clear effect and makes it CLEAR. Each state sets its material and particle objects. All of this
 * runs only while a "Timer"-tagged object exists.
 */
using UnityEngine;

public class Tutorial01Balloon : MonoBehaviour {
	public enum STATE {
		OFF,
		ON,
		CLEAR,
	};

	public string		_tag = "Player";
	public Material		_matOn;
	public Material		_matOff;
	public Material		_matClear;
	public float		_clearTime;
	public GameObject	_prefabClearEffect;
	public bool			_selfDestroy;
	public GameObject	_perticlePower;
	public GameObject	_perticleMark;
	
	private STATE		_state;
	private float		_enterTime;

	// Use this for initialization
	void Start () {
		if (TimerTexture.Active()) {
			TimerTexture.Init(_clearTime);
		}
		// _state holds its default, OFF, here, so Start applies the OFF visuals.
		SetState(_state);
	}
	
	// Update is called once per frame
	void Update () {
		if (TimerTexture.Active()) {
			if (_state == STATE.ON) {
				float time = Time.time - _enterTime;
				// Once CLEAR, neither Update nor the trigger handlers change the state again.
				if (time >= _clearTime) {
					Instantiate(_prefabClearEffect);
					// Passing _clearTime shows the last timer image, e.g. clear time 5 gives step
					// 2 and image 10.
					TimerTexture.SetTime(_clearTime);
					SetState(STATE.CLEAR);
					if (_selfDestroy) {
						DestroyObject(this.gameObject);
					}
				}
				else {
					TimerTexture.SetTime(time);
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if (TimerTexture.Active()) {
			if (other.gameObject.tag == _tag) {
				if (_state == STATE.OFF) {
					_enterTime = Time.time;
					SetState(STATE.ON);
				}
			}
		}
	}
	void OnTriggerExit(Collider other) {
		if (TimerTexture.Active()) {
			if (other.gameObject.tag == _tag) {
				if (_state == STATE.ON) {
					SetState(STATE.OFF);
					TimerTexture.SetTime(0.0f);
				}
			}
		}
	}

	public void SetState(STATE state) {
		_state = state;
		switch (_state) {
		case STATE.OFF:
			this.gameObject.renderer.material = _matOff;
			PowerEnable(false);
			if (_perticleMark != null) {
				_perticleMark.SetActive(true);
			}
			break;
		case STATE.ON:
			this.gameObject.renderer.material = _matOn;
			PowerEnable(true);
			if (_perticleMark != null) {
				_perticleMark.SetActive(true);
			}
			break;
		case STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			PowerEnable(false);
			if (_perticleMark != null) {
				_perticleMark.SetActive(false);
			}
			break;
		}
	}

	void PowerEnable(bool enable) {
		// The power particle object is optional and is skipped when unassigned.
		if (_perticlePower) {
			if (enable) {
				_perticlePower.SetActive(true);
			}
			else {
				_perticlePower.SetActive(false);
			}
		}
		
	}

	public STATE GetState() {
		return _state;
	}
}
