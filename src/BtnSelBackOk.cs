/*
 * Forwards a button click to SelectingBack.OnOk, which saves the selected entry's id.
 */
using UnityEngine;

public class BtnSelBackOk : MonoBehaviour {
	public GameObject	_selectingBack;	
	
	void OnButtonClick() {
		SelectingBack script = _selectingBack.GetComponent(typeof(SelectingBack)) as SelectingBack;
		script.OnOk();
	}
}
