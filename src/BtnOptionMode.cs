/*
 * A mode button that selects its _mode in OptionGUI on click and disables itself while that mode
 * is current, so the active mode's button cannot be pressed again.
 */
using UnityEngine;

public class BtnOptionMode : MonoBehaviour {

	public int _mode;
	public GameObject _optionGUI;

	private OptionGUI _optionGUICom;
	private IdlButton _buttonCom;

	// 前のモード保管用.
	// モード切り替わったとき、ボタンを活性不活性にするという処理が入る
	// モードが変わったときのみ処理を能率的に実行する
	private int _dispMode = -1;
	
	void Start() {
		this._optionGUICom = _optionGUI.GetComponent( typeof( OptionGUI ) ) as OptionGUI;
		this._buttonCom    = gameObject.GetComponent( typeof( IdlButton ) ) as IdlButton;
	}

	void Update () {
		// The button state is recomputed only when the mode differs from the last one handled;
		// because _dispMode starts at -1, the first frame normally applies it.
		if ( _dispMode != _optionGUICom.getMode () ) {
			if (_optionGUICom.getMode () != _mode) {
				_buttonCom.SetEnable (true);
			} else {
				_buttonCom.SetEnable (false);
			}
		
			_dispMode = _optionGUICom.getMode ();
		}
	}


	void OnButtonClick ( ) {
		_optionGUICom.setMode( _mode );	
	}	
}
