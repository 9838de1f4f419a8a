/*
 * Keeps one rotating instance of the BackInfoList entry at the current index and rebuilds it when
 * next or previous is chosen. OnOk saves that entry's id under "SelectBackId", which also picks
 * the starting entry.
 */
using UnityEngine;

public class SelectingBack : MonoBehaviour {
	public GameObject	_backInfoList;

	private BackInfoList	_list;
	private int		_selectIndex;
	private GameObject	_objBack;

	// Use this for initialization
	void Start () {
		_list = _backInfoList.GetComponent(typeof(BackInfoList)) as BackInfoList;
		int selId = PlayerPrefs.GetInt("SelectBackId");
		_selectIndex = _list.FindIndexWithId(selId);
		CreateBack(_selectIndex);
	}
	
	// Update is called once per frame
	void Update () {
		_objBack.transform.Rotate(Vector3.up, 50.0f * Time.deltaTime);
	}

    public void CreateBack(int index) {
		// The old instance is destroyed before its replacement is made, so only one is shown at a
		// time.
		if (_objBack) {
			DestroyObject(_objBack);
		}
		_objBack = Instantiate(_list.GetWidhIndex(index)) as GameObject;
	}

	public void OnNext() {
		_selectIndex = _list.NextIndex(_selectIndex);
		CreateBack(_selectIndex);
	}
	
	public void OnPrev() {
		_selectIndex = _list.PrevIndex(_selectIndex);
		CreateBack(_selectIndex);
	}

	public void OnOk() {
		int id = _list.GetIdWidhIndex(_selectIndex);
		PlayerPrefs.SetInt("SelectBackId", id);
	}
}
