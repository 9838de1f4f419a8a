/*
 * Button bound to one room index: a click makes SelectingRoom build that room, and each frame the
 * button is disabled while its index is already selected.
 */
using UnityEngine;

public class BtnSelRoom : MonoBehaviour
{
	public GameObject _selectingRoom;
	public int		  _index;
	SelectingRoom 		_selectingRoomCom;
	IdlButton			_btn;
	
	void Start () {
		_selectingRoomCom = _selectingRoom.GetComponent( typeof(SelectingRoom) ) as SelectingRoom;
		_btn = GetComponent( typeof(IdlButton) ) as IdlButton;
	}
	
	void Update () {
		bool enable = _selectingRoomCom.GetSelectIndex() == _index;
		// SetEnable runs only when the state must flip.
		if( enable == _btn.IsEnable() ) {	// 更新
			_btn.SetEnable( !enable );
		}
	}
	void OnButtonClick() {
		_selectingRoomCom.OnSelect( _index );
	}
}
