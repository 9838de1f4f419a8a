/*
 * Tracks an object tagged _tag in this target's trigger. Entering while OFF records the time and
 * turns the target ON, and leaving while ON turns it OFF. SetState swaps the material and, on
 * CLEAR, spawns _effectBomb at the target. EnterTime reports the seconds spent ON, or 0 in any
 * other state.
 */
using UnityEngine;

public class Tutorial06Target : MonoBehaviour
{
	public Material	_matDisable;
	public Material	_matOn;
	public Material	_matOff;
	public Material	_matClear;
	public STATE	_state = STATE.OFF;
	public string	_tag;
	public GameObject	_effectBomb;

	public enum STATE{
		DISABLE = 0,
		ON,
		OFF,
		CLEAR
	}

	private float	_enterTime;

	void Start () {
		SetState(_state);
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == _tag){
			// DISABLE and CLEAR targets ignore the trigger; only a SetState call moves them out.
			if(_state == STATE.OFF){
				_enterTime = Time.time;
				SetState(STATE.ON);
			}
		}
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == _tag){
			if(_state == STATE.ON){
				SetState(STATE.OFF);
			}
		}
	}

	public float EnterTime(){
		if(_state == STATE.ON){
			return (Time.time - _enterTime);
		}
		return 0f;
	}

	public void SetState(STATE state){
		_state = state;
		switch(_state){
		case STATE.DISABLE:
			this.gameObject.renderer.material = _matDisable;
			break;
		case STATE.OFF:
			this.gameObject.renderer.material = _matOff;
			break;
		case STATE.ON:
			this.gameObject.renderer.material = _matOn;
			break;
		case STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			// 爆発エフェクトを出す
			if(_effectBomb){
				Instantiate(_effectBomb, this.gameObject.transform.position, this.gameObject.transform.rotation);
			}
			break;
		}
	}

	public STATE GetState(){
		return _state;
	}
}
