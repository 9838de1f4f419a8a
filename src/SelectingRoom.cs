/*
 * Shows a spinning room loaded from Resources, using the path at the selected index of _roomRes.
 * Start restores the saved index, and OnOk saves it back to PlayerPrefs.
 */
using UnityEngine;

public class SelectingRoom : MonoBehaviour
{
	public string[]		_roomRes;
	int					_selectIndex;
	GameObject 			_objRoom;

	void Start() {
		// The stored value is an index into _roomRes, not an id.
		_selectIndex = PlayerPrefs.GetInt("SelectRoomId");
		CreateRoom( _selectIndex );
	}
	
	void Update() {
		_objRoom.transform.Rotate( Vector3.up, 50*Time.deltaTime );
	}
	public void CreateRoom( int index ) {
		// 生成済みのをObjectDestroyしても、Resorceにあるやつが残り続ける。
		//  Resources.UnloadUnusedAssetsを呼ぶと、その瞬間にごそっと開放され、ちらつく。
		if( _objRoom ) {
			Object.DestroyObject( _objRoom );	// jpegが残り続ける。
			Resources.UnloadUnusedAssets();		// 使われていないすべてのAssetを捨てる。今回は使われていないjpeg
		}
		
		GameObject roomRes = Resources.Load(_roomRes[index]) as GameObject;
		_objRoom = Object.Instantiate( roomRes ) as GameObject;

		// x,y,zで大きさが違うので、xにあわせる。
		Vector3 vs = _objRoom.transform.localScale;
		// Dividing by x sets the x scale to 1 and keeps the proportions: (2,4,1) becomes
		// (1,2,0.5).
		vs /= vs.x;
		_objRoom.transform.localScale = vs;
	}
	public void OnOk() {
		PlayerPrefs.SetInt( "SelectRoomId", _selectIndex );
	}
	public void OnSelect( int index ) {
		_selectIndex = index;
		CreateRoom( _selectIndex );
	}
	public int GetSelectIndex() {
		return _selectIndex;
	}
}
