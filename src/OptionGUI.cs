/*
 * Holds the option screen's input mode and explosion flag. Start restores the mode from
 * PlayerPrefs, where TempModeJoypad overrides InputMode, and falls back from joypad below Android
 * SDK 14. It enables the Calibration and Mapping buttons only in joypad mode. setMode just records
 * the mode and a change flag. The next Update applies the buttons and mirrors the choice into
 * TempModeJoypad, so reloading this screen keeps joypad selected until Ok or Cancel clears it.
 */
using UnityEngine;
using System;

public class OptionGUI : MonoBehaviour {

	public GUISkin _gui;
	public GameObject _calibration;
	public GameObject _mapping;
	public GameObject _joypadFrame;

	private int _mode;
	private bool _modeChange;

	private IdlButton _btnCalibration;
	private IdlButton _btnMapping;

	private bool _explosion;

	// Android4.0以前はジョイパッドを使用できない
	private bool _isJoypadEnable = true;

	void Start () {

		if ( PlayerPrefs.GetInt("TempModeJoypad") == 1 ) {
			setMode ( (int)InputMode.Joypad );
		} else {
			setMode ( PlayerPrefs.GetInt("InputMode") );
		}

		// Any nonzero stored value counts as enabled; a missing key reads as 0, meaning disabled.
		this._explosion = ( PlayerPrefs.GetInt( "BombEnable")!=0 );

		_btnCalibration = _calibration.GetComponent( typeof( IdlButton ) ) as IdlButton;
		_btnMapping     = _mapping.GetComponent( typeof( IdlButton ) ) as IdlButton;	

		if (Application.platform == RuntimePlatform.Android) {
			IntPtr VERSION_class = AndroidJNI.FindClass( "android.os.Build$VERSION" );
			IntPtr fieldID = AndroidJNI.GetStaticFieldID( VERSION_class, "SDK_INT", "I");
			long sdkVersion = AndroidJNI.GetStaticIntField( VERSION_class, fieldID );
			Debug.Log( "SKDVersion : " + sdkVersion );
			if ( sdkVersion < 14 ) {
				_isJoypadEnable = false;
				if ( getMode() == (int)InputMode.Joypad ) {
					setMode( (int)InputMode.InputDevice );
				}
			}
		}

		if ( getMode() == (int)InputMode.Joypad ) {
			_btnCalibration.SetEnable( true );
			_btnMapping.SetEnable( true );	
		}else{
			_btnCalibration.SetEnable( false );
			_btnMapping.SetEnable( false );	
		}

	}
	
	void Update () {
		if ( _modeChange ) {
			// When joypads are unavailable, the buttons keep the disabled state set in Start and
			// TempModeJoypad is left untouched.
			if (_isJoypadEnable) {
				if( getMode() == (int)InputMode.Joypad ) {
					_btnCalibration.SetEnable( true );
					_btnMapping.SetEnable( true );
				
					// 隠しモード用
					PlayerPrefs.SetInt( "TempModeJoypad", 1);
				}else{
					_btnCalibration.SetEnable( false );
					_btnMapping.SetEnable( false );	
				
					// 隠しモード用
					PlayerPrefs.SetInt( "TempModeJoypad", 0);
				}
			}
			_modeChange = false;
		}
	}
	
	public int getMode( ) {
		return this._mode;
	}
	
	public void setMode( int mode ) {
		this._mode = mode;
		this._modeChange = true;
	}

	public int getExplosion( ) {
		return (this._explosion)?1:0;
	}
}
