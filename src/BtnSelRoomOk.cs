/*
 * On click, stores the selected room index in PlayerPrefs, then loads the Title scene.
 */
using UnityEngine;

public class BtnSelRoomOk : MonoBehaviour
{
	public GameObject _selectingRoom;
	
	void OnButtonClick() {
		SelectingRoom selectingRoomCom = _selectingRoom.GetComponent( typeof(SelectingRoom) ) as SelectingRoom;
		selectingRoomCom.OnOk();
		// Title
		Application.LoadLevel( "Title" );
	}
}
