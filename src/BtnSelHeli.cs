/*
 * Button bound to one heli index: a click selects that index in SelectingHeli, and each frame the
 * button is disabled while its index is the current selection.
 */
using UnityEngine;

public class BtnSelHeli : MonoBehaviour
{
	public GameObject _selectingHeli;
	public int		  _index;
	SelectingHeli 		_selectingHeliCom;
	IdlButton			_btn;
	
	void Start () {
		_selectingHeliCom = _selectingHeli.GetComponent( typeof(SelectingHeli) ) as SelectingHeli;
		_btn = GetComponent( typeof(IdlButton) ) as IdlButton;
	}
	
	void Update () {
		bool enable = _selectingHeliCom.GetSelectIndex() == _index;
		// SetEnable runs only when the state must flip.
		if( enable == _btn.IsEnable() ) {	// 更新
			_btn.SetEnable( !enable );
		}
	}
	void OnButtonClick() {
		_selectingHeliCom.OnSelect( _index );
	}
}
