/*
 * Shows a spinning preview of the heli prefab at the selected index of HeliInfoList. Start
 * restores the saved id from PlayerPrefs, and next, previous and direct selection each rebuild the
 * preview. OnOk writes the selected entry's id back under the same key.
 */
using UnityEngine;

public class SelectingHeli : MonoBehaviour
{
	public GameObject _heliInfoList;
	HeliInfoList	_list;
	int				_selectIndex;
	GameObject 		_objHeli;

	void Start() {
		_list = _heliInfoList.GetComponent( typeof(HeliInfoList) ) as HeliInfoList;

		// 最初の選択をセット
		int id = PlayerPrefs.GetInt("SelectHeliId");
		// An id that is not in the list maps to index 0.
		_selectIndex = _list.FindIndexWithId( id );
		CreateHeli( _selectIndex );
	}
	
	void Update() {
		_objHeli.transform.Rotate( Vector3.up, 100*Time.deltaTime );
	}
	public void CreateHeli( int index ) {
		if( _objHeli ) {
			// The previous preview is destroyed before each new one is made, so only one exists at
			// a time.
			Object.DestroyObject( _objHeli );
		}
		_objHeli = Object.Instantiate( _list.GetWidhIndex(index), Vector3.zero, Quaternion.identity ) as GameObject; 
		_objHeli.GetComponentInChildren<Rigidbody>().useGravity = false;			// 重力なしにする
	}
	public void OnNext() {
		_selectIndex = _list.NextIndex( _selectIndex );
		CreateHeli( _selectIndex );
	}
	public void OnPrev() {
		_selectIndex = _list.PrevIndex( _selectIndex );
		CreateHeli( _selectIndex );
	}
	public void OnOk() {
		int id = _list.GetIdWidhIndex( _selectIndex );
		PlayerPrefs.SetInt( "SelectHeliId", id );
	}
	public void OnSelect( int index ) {
		_selectIndex = index;
		CreateHeli( _selectIndex );
	}
	public int GetSelectIndex() {
		return _selectIndex;
	}
}
