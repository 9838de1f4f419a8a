/*
 * Shows the smallest target EnterTime on the timer and clears once every Tutorial06Target reaches
 * _clearTime. Clearing marks all targets CLEAR and spawns the optional effect. If a next referee
 * is linked, it is activated and this beam is hidden.
 */
using UnityEngine;

public class Tutorial14Referee : MonoBehaviour {
	public GameObject[]	_targetsObject;
	public GameObject	_beam;
	public float		_clearTime;
	public GameObject	_prefabClearEffect;
	public bool			_active = true;
	public GameObject	_nextReferee;

	private Tutorial06Target[]	_targets;
	private bool		_clear = false;

	// Use this for initialization
	void Start () {
		_targets = new Tutorial06Target[_targetsObject.Length];
		for (int i=0; i<_targetsObject.Length; i++) {
			GameObject obj = _targetsObject[i];
			_targets[i] = obj.GetComponent(typeof(Tutorial06Target)) as Tutorial06Target;
		}
		if (TimerTexture.Active()) {
			TimerTexture.Init(_clearTime);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (TimerTexture.Active()) {
			if (_active && !_clear) {
				// Starting at _clearTime caps the minimum, so the slowest target decides, e.g.
				// times 4 and 2 with clear 5 show 2.
				float time = _clearTime;
				foreach (Tutorial06Target script in _targets) {
					time = Mathf.Min(time, script.EnterTime());
				}
				if (time >= _clearTime) {
					_clear = true;
					foreach (Tutorial06Target script in _targets) {
						script.SetState(Tutorial06Target.STATE.CLEAR);
					}
					TimerTexture.SetTime(_clearTime);
					if (_prefabClearEffect) {
						Instantiate(_prefabClearEffect);
					}
					if (_nextReferee) {
						Tutorial14Referee script = _nextReferee.GetComponent(typeof(Tutorial14Referee)) as Tutorial14Referee;
						script.SetActive();
						_beam.SetActive(false);
					}
				}
				else {
					TimerTexture.SetTime(time);
				}
			}
		}
	}
	public void SetActive() {
		_active = true;
		_beam.SetActive(true);
		// Needs at least two targets: the first is turned ON and the second OFF.
		_targets[0].SetState(Tutorial06Target.STATE.ON);
		_targets[1].SetState(Tutorial06Target.STATE.OFF);
	}
}
