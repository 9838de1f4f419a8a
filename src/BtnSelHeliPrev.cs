/*
 * On click, steps the SelectingHeli selection back, wrapping before the first heli.
 */
using UnityEngine;

public class BtnSelHeliPrev : MonoBehaviour
{
	public GameObject _selectingHeli;
	
	void OnButtonClick() {
		SelectingHeli selectingHeliCom = _selectingHeli.GetComponent( typeof(SelectingHeli) ) as SelectingHeli;
		selectingHeliCom.OnPrev();
	}
	
}
