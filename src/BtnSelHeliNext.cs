/*
 * On click, steps the SelectingHeli selection forward, wrapping after the last heli.
 */
using UnityEngine;

public class BtnSelHeliNext : MonoBehaviour
{
	public GameObject _selectingHeli;
	
	void OnButtonClick() {
		SelectingHeli selectingHeliCom = _selectingHeli.GetComponent( typeof(SelectingHeli) ) as SelectingHeli;
		selectingHeliCom.OnNext();
	}
}
