/*
 * At start, sets this button's image to the thumbnail of the RoomInfo whose id is saved under
 * "SelectRoomId", found through the linked RoomInfoList.
 */
using UnityEngine;

public class BtnTitleRoom : MonoBehaviour {
    public GameObject _roomInfoList;

	void Start () {
		IdlButton button 		= this.gameObject.GetComponent(typeof(IdlButton)) as IdlButton;
		RoomInfoList roomInfo	= _roomInfoList.GetComponent(typeof(RoomInfoList)) as RoomInfoList;
		int id = PlayerPrefs.GetInt("SelectRoomId");
		GameObject obj			= roomInfo.FindWithId(id);
		RoomInfo info			= obj.GetComponent(typeof(RoomInfo)) as RoomInfo;
		button.SetImage(info._thumbnail, info._thumbnail);
	}
	
	void Update () {
	}
}
