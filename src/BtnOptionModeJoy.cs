/*
 * Works like BtnOptionMode but for the joypad mode. On Android it reads the OS SDK level through
 * JNI, then swaps in the disabled image and disables the button at start. Below SDK 14 it also
 * stops Update from enabling the button again.
 */
using UnityEngine;
using System;

public class BtnOptionModeJoy : MonoBehaviour {
	
	public int _mode;
	public GameObject _optionGUI;
	public GameObject _imageDisable;
	public Texture _texDisable;

	private OptionGUI _optionGUICom;
	private IdlButton _buttonCom;

	// 前のモード保管用.
	// モード切り替わったとき、ボタンを活性不活性にするという処理が入る
	// モードが変わったときのみ処理を能率的に実行する
	private int _dispMode = -1;

	private bool _active = true;

	void Start() {

		if (Application.platform == RuntimePlatform.Android) {
			IntPtr VERSION_class = AndroidJNI.FindClass( "android.os.Build$VERSION" );
			IntPtr fieldID = AndroidJNI.GetStaticFieldID( VERSION_class, "SDK_INT", "I");
			long sdkVersion = AndroidJNI.GetStaticIntField( VERSION_class, fieldID );
			// With _active false, Update never runs, so the button stays disabled for good.
			if ( sdkVersion < 14 ) {
				_active = false;
			}
			// The disabled texture and SetEnable(false) apply on every Android device. At SDK 14
			// or above, the first Update recomputes the enable state and can turn the button back
			// on.
			_imageDisable.guiTexture.texture = _texDisable;

			IdlButton btn = gameObject.GetComponent( typeof( IdlButton ) ) as IdlButton;
			btn.SetEnable (false);
		}
		
		this._optionGUICom = _optionGUI.GetComponent( typeof( OptionGUI ) ) as OptionGUI;
		this._buttonCom    = gameObject.GetComponent( typeof( IdlButton ) ) as IdlButton;
	}
	
	void Update () {
		if (_active) {
			if (_dispMode != _optionGUICom.getMode ()) {
				if (_optionGUICom.getMode () != _mode) {
					_buttonCom.SetEnable (true);
				} else {
					_buttonCom.SetEnable (false);
				}
			
				_dispMode = _optionGUICom.getMode ();
			}
		}
	}
	
	
	void OnButtonClick ( ) {
		_optionGUICom.setMode( _mode );	
	}	
}
