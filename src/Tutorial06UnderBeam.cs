/*
 * Copies the state of the Tutorial06Target on its parent object by swapping its own material. The
 * parent is polled each frame, and the material is reassigned only when the state changes.
 */
using UnityEngine;

public class Tutorial06UnderBeam : MonoBehaviour
{
	public Material	_matDisable;
	public Material	_matOff;
	public Material	_matOn;
	public Material	_matClear;

	Tutorial06Target.STATE	_state;
	Tutorial06Target	_parent;

	void Start () {
		// Requires a parent carrying Tutorial06Target; reading the state here shows the right
		// material before the first Update.
		GameObject obj = this.gameObject.transform.parent.gameObject;
		_parent = obj.GetComponent(typeof(Tutorial06Target)) as Tutorial06Target;
		_state = _parent.GetState();
		UpdateMaterial();
	}

	void Update () {
		Tutorial06Target.STATE state = _parent.GetState();
		if(_state != state){
			_state = state;
			UpdateMaterial();
		}
	}

	void UpdateMaterial()
	{
		switch(_state){
		case Tutorial06Target.STATE.DISABLE:
			this.gameObject.renderer.material = _matDisable;
			break;
		case Tutorial06Target.STATE.OFF:
			this.gameObject.renderer.material = _matOff;
			break;
		case Tutorial06Target.STATE.ON:
			this.gameObject.renderer.material = _matOn;
			break;
		case Tutorial06Target.STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			break;
		}
	}
}
