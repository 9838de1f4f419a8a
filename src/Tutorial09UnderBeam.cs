/*
 * Copies the state of the Tutorial04Board on its parent object by swapping its own material. The
 * parent is polled each frame, and the material is reassigned only when the state changes.
 */
using UnityEngine;

public class Tutorial09UnderBeam : MonoBehaviour
{
	public Material	_matDisable;
	public Material	_matNext;
	public Material	_matHit;
	public Material	_matClear;

	Tutorial04Board.STATE	_state;
	Tutorial04Board	_parent;

	void Start () {
		// Requires a parent carrying Tutorial04Board; reading the state here shows the right
		// material before the first Update.
		GameObject obj = this.gameObject.transform.parent.gameObject;
		_parent = obj.GetComponent(typeof(Tutorial04Board)) as Tutorial04Board;
		_state = _parent.GetState();
		UpdateMaterial();
	}

	void Update () {
		Tutorial04Board.STATE state = _parent.GetState();
		if(_state != state){
			_state = state;
			UpdateMaterial();
		}
	}

	void UpdateMaterial()
	{
		switch(_state){
		case Tutorial04Board.STATE.DISABLE:
			this.gameObject.renderer.material = _matDisable;
			break;
		case Tutorial04Board.STATE.NEXT:
			this.gameObject.renderer.material = _matNext;
			break;
		case Tutorial04Board.STATE.HIT:
			this.gameObject.renderer.material = _matHit;
			break;
		case Tutorial04Board.STATE.CLEAR:
			this.gameObject.renderer.material = _matClear;
			break;
		}
	}
}
