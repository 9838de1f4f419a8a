/*
 * Moves a target board through DISABLE, NEXT, HIT and CLEAR states, with SetState choosing the
 * material and effects for each state. When a collider tagged _tag enters a NEXT board, the board
 * starts a timer and switches to HIT. If the collider leaves, the board drops back to NEXT and
 * resets TimerTexture to zero. After _clearTime seconds in HIT, the board clears, sets _nextTarget
 * to NEXT and spawns its effects. Nothing reacts while TimerTexture is inactive.
 */
using UnityEngine;

public class Tutorial04Board : MonoBehaviour
{
	public GameObject	_nextTarget;		// 次のターゲット
	public GameObject	_prefabClear;		// クリア時のエフェクト
	public GameObject	_hitEffect;			// 当たってる時のエフェクト
	public GameObject	_effectBomb;		// クリア時のエフェクト
	public GameObject	_perticlePower;		// 次のクリア時のエフェクト
	public float		_clearTime = 5.0f;	// クリアまでの秒数
	public string		_tag = "Beam";		// 判定するタグ
	public STATE		_state;
	public Material		_matDisable;
	public Material		_matNext;
	public Material		_matHit;
	public Material		_matClear;
	private GameObject	_timeCount;
	private float		_startTime;

	public enum STATE
	{
		DISABLE = 0,
		NEXT,
		HIT,
		CLEAR,
	}

	void Start () {
		if(TimerTexture.Active()){
			TimerTexture.Init(_clearTime);
		}
		SetState(_state);
	}

	void Update () {
		if(TimerTexture.Active()){
			if(_state == STATE.HIT){
				float check = Time.time - _startTime;
				if(check >= _clearTime){
					// Pins the shown time at _clearTime; the state then leaves HIT, so this branch
					// and its effects run once.
					TimerTexture.SetTime(_clearTime);
					// クリア
					SetState(STATE.CLEAR);

					// 次の目標をONにする
					if(_nextTarget){
						// _nextTarget must carry a Tutorial04Board, otherwise nextTarget is null
						// here.
						Tutorial04Board nextTarget = _nextTarget.GetComponent(typeof(Tutorial04Board)) as Tutorial04Board;
						nextTarget.SetState(STATE.NEXT);
					}

					// クリアエフェクトを出す
					if(_prefabClear){
						Instantiate(_prefabClear);
					}

					// 爆発エフェクトを出す
					if(_effectBomb){
						Instantiate(_effectBomb, this.gameObject.transform.position, this.gameObject.transform.rotation);
					}
				}
				else{
					TimerTexture.SetTime(check);
				}
			}
		}
	}

	void OnTriggerEnter(Collider other){
		if(TimerTexture.Active()){
			if (other.gameObject.tag == _tag){
				// Only a NEXT board reacts, so DISABLE and CLEAR boards ignore the beam.
				if(_state == STATE.NEXT){
					_startTime = Time.time;
					SetState(STATE.HIT);
				}
			}
		}
	}

	void OnTriggerExit(Collider other){
		if(TimerTexture.Active()){
			if (other.gameObject.tag == _tag){
				if(_state == STATE.HIT){
					SetState(STATE.NEXT);
					TimerTexture.SetTime(0);
				}
			}
		}
	}

	/// <summary>
	/// Only HIT turns the power particles on; the hit effect shows in NEXT and HIT and hides in
	/// DISABLE and CLEAR.
	/// </summary>
	public void SetState(STATE state){
		_state = state;
		switch(_state){
		case STATE.DISABLE:
			this.gameObject.renderer.material = _matDisable;
			PowerEnable(false);
			if(_hitEffect != null){
				_hitEffect.SetActive(false);
			}
			break;
		case STATE.NEXT:
			this.gameObject.renderer.material = _matNext;
			PowerEnable(false);
			if(_hitEffect != null){
				_hitEffect.SetActive(true);
			}
			break;
		case STATE.HIT:
			this.gameObject.renderer.material = _matHit;
			PowerEnable(true);
			if(_hitEffect != null){
				_hitEffect.SetActive(true);
			}
			break;
		case STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			PowerEnable(false);
			if(_hitEffect != null){
				_hitEffect.SetActive(false);
			}
			break;
		}
	}

	void PowerEnable(bool enable){
		if(_perticlePower){
			if(enable){
				_perticlePower.SetActive(true);
			}
			else{
				_perticlePower.SetActive(false);
			}
		}
	}

	public STATE GetState(){
		return _state;
	}
}
