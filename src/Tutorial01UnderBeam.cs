/*
 * Mirrors the parent's Tutorial01Balloon state with its own materials, polling it each frame.
 */
using UnityEngine;

public class Tutorial01UnderBeam : MonoBehaviour {
	public Material		_matOff;
	public Material		_matOn;
	public Material		_matClear;
	
	private Tutorial01Balloon.STATE _state;
	private Tutorial01Balloon	_parent;

	// Use this for initialization
	void Start () {
		// Needs a parent carrying Tutorial01Balloon; the state is read once here so the first
		// material already matches.
		GameObject parent = this.gameObject.transform.parent.gameObject;
		_parent = parent.GetComponent(typeof(Tutorial01Balloon)) as Tutorial01Balloon;
		_state = _parent.GetState();
		UpdateMaterial();
	}
	
	// Update is called once per frame
	void Update () {
		Tutorial01Balloon.STATE state = _parent.GetState();
		// Comparing with the cached state swaps the material only when the state changes.
		if (_state != state) {
			_state = state;
			UpdateMaterial();
		}
	}

	void UpdateMaterial() {
		switch (_state) {
		case Tutorial01Balloon.STATE.OFF:
			this.gameObject.renderer.material = _matOff;
			break;
		case Tutorial01Balloon.STATE.ON:
			this.gameObject.renderer.material = _matOn;
			break;
		case Tutorial01Balloon.STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			break;
		}
	}
}
