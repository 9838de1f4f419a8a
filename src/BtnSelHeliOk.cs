/*
 * On click, saves the selected heli's id to PlayerPrefs, then loads the Title scene.
 */
using UnityEngine;

public class BtnSelHeliOk : MonoBehaviour
{
	public GameObject _selectingHeli;
	void OnButtonClick() {
		SelectingHeli selectingHeliCom = _selectingHeli.GetComponent( typeof(SelectingHeli) ) as SelectingHeli;
		selectingHeliCom.OnOk();
		// title モード
		Application.LoadLevel( "Title" );
	}
}
