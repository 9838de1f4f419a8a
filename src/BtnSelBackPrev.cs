/*
 * Forwards a button click to SelectingBack.OnPrev, which shows the previous list entry.
 */
using UnityEngine;

public class BtnSelBackPrev : MonoBehaviour {
    public GameObject _selectingBack;

	void OnButtonClick() {
		SelectingBack script = _selectingBack.GetComponent(typeof(SelectingBack)) as SelectingBack;
		script.OnPrev();
	}
}
