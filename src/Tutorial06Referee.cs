/*
 * Decides when a tutorial stage is cleared: every target must report an enter time of at least
 * _clearTime. The shortest enter time drives TimerTexture; on clear, targets switch to CLEAR, an
 * optional effect spawns and the next referee is activated. Start must run before SetActive, which
 * walks _targets.
 */
using UnityEngine;

public class Tutorial06Referee : MonoBehaviour {
	public GameObject[] _targetsObject;
	public float _clearTime;

	public GameObject _prefabClearEffect;
	public GameObject _nextReferee;

	GameObject _timeCount;

	Tutorial06Target[] _targets;
	public bool _active = true;

	bool _clear;

	// Use this for initialization
	void Start () {	
		_targets = new Tutorial06Target[_targetsObject.Length];
		for ( int i = 0; i < _targetsObject.Length; ++i ) {
			GameObject o = _targetsObject[i];
			_targets[i] = o.GetComponent(typeof( Tutorial06Target )) as Tutorial06Target;
		}

		if (TimerTexture.Active())
		{
			TimerTexture.Init(_clearTime);
		}
	}
	
	// Update is called once per frame
	void Update () {
	if ( TimerTexture.Active() && _active && !_clear ) {
		// Seeding with _clearTime and taking the minimum tracks the least-entered target, e.g.
		// times 3 and 5 with _clearTime 4 give 3, not cleared.
		float accomplishment = _clearTime;
		foreach ( var v in _targets ) {
			accomplishment = Mathf.Min(accomplishment, v.EnterTime());
		}
		if ( accomplishment >= _clearTime ) {
			// Setting _clear keeps later frames from repeating the clear steps.
			_clear = true;
			foreach( var v in _targets ) {
				v.SetState( Tutorial06Target.STATE.CLEAR );
			}

			TimerTexture.SetTime(_clearTime);

			if ( _prefabClearEffect ) {
				Instantiate( _prefabClearEffect );
			}
			if ( _nextReferee ) {
				Tutorial06Referee refScript = _nextReferee.GetComponent(typeof( Tutorial06Referee )) as Tutorial06Referee;
				refScript.SetActive();
			}
		} else {
			TimerTexture.SetTime(accomplishment);
		}
	}
	}
	public void SetActive() {
		this._active = true;
		foreach ( var v in _targets ) {
			v.SetState( Tutorial06Target.STATE.OFF );
		}
	}
}
