/*
 * A pad that the Player clears by resting on it upright. In NEXT or HIT, contact counts only when
 * the player's center is at least half the pad's local y scale above the pad's center and the
 * player's up vector is nearly vertical. The first counting frame records the time and sets HIT.
 * Two seconds later the pad clears, sets _nextPort to NEXT and spawns _prefabClear.
 */
using UnityEngine;

public class Tutorial08Port : MonoBehaviour
{
	public GameObject	_nextPort;		// 次のポート
	public GameObject	_prefabClear;	// クリア時のプレハブ
	public GameObject	_perticleKira;	// 目印のキラキラ

	public STATE		_state;
	public Material		_matDisable;
	public Material		_matNext;
	public Material		_matHit;
	public Material		_matClear;

	private float		_startTime;
	private bool		_stay;

	public enum STATE
	{
		DISABLE = 0,
		NEXT,
		HIT,
		CLEAR,
	}

	void Start () {
		SetState(_state);
	}

	void Update () {
	}

	void OnCollisionStay(Collision info){
		if(info.gameObject.tag == "Player"){
			if(_state == STATE.NEXT || _state == STATE.HIT){
				bool hit = false;
				Vector3 diff = info.transform.position - this.gameObject.transform.position;
				if(diff.y >= this.gameObject.transform.localScale.y / 2.0f){
					// A 0.999 threshold allows a tilt of only about 2.6 degrees from vertical.
					if(info.transform.up.y >= 0.999f){
						hit = true;

						// 当たっていない状態から、当たっている状態になったタイミング
						if(!_stay){
							_startTime = Time.time;
							SetState(STATE.HIT);
						}
						// 当たってる状態から２秒経過
						else if(Time.time - _startTime >= 2.0f){
							// クリア
							SetState(STATE.CLEAR);
							// 次の目標をONにする
							if(_nextPort){
								Tutorial08Port nextTarget = _nextPort.GetComponent(typeof(Tutorial08Port)) as Tutorial08Port;
								nextTarget.SetState(STATE.NEXT);
							}
							// クリアエフェクトを出す
							if(_prefabClear){
								Instantiate(_prefabClear);
							}
						}

						// _stay marks contact as already counted, so later frames measure against
						// _startTime instead of restarting it.
						_stay = true;
					}
				}
				// Contact that fails the height or tilt check drops progress back to NEXT and
				// forgets the start.
				if(!hit){
					SetState(STATE.NEXT);
					_stay = false;
				}
			}
		}
	}

	void OnCollisionExit(Collision info){
		if(info.gameObject.tag == "Player"){
			if(_state == STATE.HIT){
				SetState(STATE.NEXT);
				_stay = false;
			}
		}
	}

	public void SetState(STATE state){
		_state = state;
		switch(_state){
		case STATE.DISABLE:
			this.gameObject.renderer.material = _matDisable;
			PerticleEnable(false);
			break;
		case STATE.NEXT:
			this.gameObject.renderer.material = _matNext;
			PerticleEnable(true);
			break;
		case STATE.HIT:
			this.gameObject.renderer.material = _matHit;
			PerticleEnable(true);
			break;
		case STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			PerticleEnable(false);
			break;
		}
	}

	private void PerticleEnable(bool enable){
		if(_perticleKira){
			_perticleKira.SetActive(enable);
		}
	}
}
