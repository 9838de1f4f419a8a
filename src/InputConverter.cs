/*
 * Maps the two on-screen levers, or a Joypad, to helicopter controls using one of four stick
 * layouts or joypad mode, chosen from the saved InputMode at Start. Callers read aileron,
 * elevator, rudder and throttle through the getters. The SetNo calls lock a control, disable its
 * lever axis and show a marker icon. The extra mode state drives two toggle buttons and, for the
 * 3D type, the throttle range. Instance is set in Start, and SetNo calls made before Start are
 * replayed there.
 */
using UnityEngine;

public class InputConverter : MonoBehaviour {
	
	public enum MODE { MODE1, MODE2, MODE3, MODE4, JOYPAD };
	public enum EX_MODE_TYPE { EX_NO, EX_3D, EX_FLIP};
	/// <summary>
	/// Set in Start; BtnReset reaches InitLever through it.
	/// </summary>
	private static InputConverter s_instance;
	
	public GameObject _right;
	public GameObject _left;
	
	public GameObject _iconAil;
	public GameObject _iconEle;
	public GameObject _iconRud;
	public GameObject _iconThr;
	public GameObject _iconXmv;
	
	public GameObject _btnExModeTrue;
	public GameObject _btnExModeFalse;
	
	private MODE _mode = MODE.MODE1;
	private Lever _leverRight;
	private Lever _leverLeft;
	private Joypad _joypad;
	private bool _noAileron;
	private bool _noElevator;
	private bool _noRudder;
	private bool _noThrottle;
	private bool _noXMove;
	/// <summary>
	/// Stays false until Start has found the levers; SetNo calls made before then only record their
	/// flag.
	/// </summary>
	private bool _init = false;
	
	private EX_MODE_TYPE _exMode = EX_MODE_TYPE.EX_NO;
	private bool _isExMode = false;
	
	//--------------------------------------------------//
	public static InputConverter Instance
	//--------------------------------------------------//
	{
		get { return s_instance; }
	}
	
	//--------------------------------------------------//
	void Start () {
	//--------------------------------------------------//
		s_instance = this;
		_leverRight = _right.GetComponent(typeof(Lever)) as Lever;
		_leverLeft = _left.GetComponent(typeof(Lever)) as Lever;
		
		// Stored values 0 to 4 pick the layout, and anything else falls back to MODE1. Only joypad
		// mode creates and loads a Joypad, and Update and the getters use it only in that mode.
		switch(PlayerPrefs.GetInt("InputMode")) {
		case 0:
			_mode = MODE.MODE1;
			break;
		case 1:
			_mode = MODE.MODE2;
			break;
		case 2:
			_mode = MODE.MODE3;
			break;
		case 3:
			_mode = MODE.MODE4;
			break;
		case 4:
			_mode = MODE.JOYPAD;
			_joypad = new Joypad();
			_joypad.load();
			break;
		default:
			_mode = MODE.MODE1;
			break;
		}
		
		_init = true;
		
		// Replays locks requested before Start now that the levers exist; _noXMove has no lever
		// axis to disable.
		if(_noAileron) {
			SetNoAileron();
		}
		if(_noElevator) {
			SetNoElevator();
		}
		if(_noRudder) {
			SetNoRudder();
		}
		if(_noThrottle) {
			SetNoThrottle();
		}
		
		// Restores the saved extra mode, which also refreshes the two buttons.
		SetExMode(PlayerPrefs.GetInt("ExMode") != 0);
	}
	
	//--------------------------------------------------//
	public void InitLever() {
	//--------------------------------------------------//
		_leverLeft.InitPosition();
		_leverRight.InitPosition();
	}
		
	//--------------------------------------------------//	
	void Update () {
	//--------------------------------------------------//
		if(_mode == MODE.JOYPAD) {
			// Joypad values are refreshed once per frame, so the getters return this frame's
			// reading.
			_joypad.updateInput();
		}
	}	
	
	//--------------------------------------------------//
	public void SetNoAileron() {
	//--------------------------------------------------//
		_noAileron = true;
		
		if(!_init) {
			return;
		}
		
		// Layouts as the getters read them: MODE1 uses right X for aileron, left Y for elevator,
		// left X for rudder and right Y for throttle. MODE2 uses right X for aileron, right Y for
		// elevator, left X for rudder and left Y for throttle. MODE3 swaps MODE1's X axes, and
		// MODE4 swaps MODE2's X axes. Joypad mode has no lever to disable.
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE2:
			_leverRight.SetEnableX(false);
			break;
		case MODE.MODE3:
		case MODE.MODE4:
			_leverLeft.SetEnableX(false);
			break;
		default:
			break;
		}
		
		SetIconVisible();
	}
	
	//--------------------------------------------------//
	public float GetAileron() {
	//--------------------------------------------------//
		if(_noAileron) {
			return 0.0f;
		}
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE2:
			return _leverRight.GetInputX();
		case MODE.MODE3:
		case MODE.MODE4:
			return _leverLeft.GetInputX();
		case MODE.JOYPAD:
			return _joypad.getValue(Joypad.AILERON);
		default:
			return 0.0f;
		}
	}
	
	//--------------------------------------------------//
	public void SetNoElevator() {
	//--------------------------------------------------//
		_noElevator = true;
		
		if(!_init) {
			return;
		}
		
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE3:
			_leverLeft.SetEnableY(false);
			break;
		case MODE.MODE2:
		case MODE.MODE4:
			_leverRight.SetEnableY(false);
			break;
		default:
			break;
		}
		
		SetIconVisible();
	}
	
	//--------------------------------------------------//
	public float GetElevator() {
	//--------------------------------------------------//
		if(_noElevator) {
			return 0.0f;
		}
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE3:
			return _leverLeft.GetInputY();
		case MODE.MODE2:
		case MODE.MODE4:
			return _leverRight.GetInputY();
		case MODE.JOYPAD:
			return _joypad.getValue(Joypad.ELEVATOR);
		default:
			return 0.0f;
		}
	}
	
	//--------------------------------------------------//
	public void SetNoRudder() {
	//--------------------------------------------------//
		_noRudder = true;
		
		if(!_init) {
			return;
		}
		
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE2:
			_leverLeft.SetEnableX(false);
			break;
		case MODE.MODE3:
		case MODE.MODE4:
			_leverRight.SetEnableX(false);
			break;
		default:
			break;
		}
		
		SetIconVisible();
	}
	
	//--------------------------------------------------//
	public float GetRudder() {
	//--------------------------------------------------//
		if(_noRudder) {
			return 0.0f;
		}
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE2:
			return _leverLeft.GetInputX();
		case MODE.MODE3:
		case MODE.MODE4:
			return _leverRight.GetInputX();
		case MODE.JOYPAD:
			return _joypad.getValue(Joypad.RUDDER);
		default:
			return 0.0f;
		}
	}	
	
	//--------------------------------------------------//
	public void SetNoThrottle() {
	//--------------------------------------------------//
		_noThrottle = true;
		
		if(!_init) {
			return;
		}
		
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE3:
			_leverRight.SetEnableY(false);
			break;
		case MODE.MODE2:
		case MODE.MODE4:
			_leverLeft.SetEnableY(false);
			break;
		default:
			break;
		}
		
		SetIconVisible();
	}
		
	//--------------------------------------------------//
	public float GetThrottle() {
	//--------------------------------------------------//
		if(_noThrottle) {
			// A locked throttle reads 0.5, the middle of the normal range, and skips the 3D remap
			// below.
			return 0.5f;
		}
		float val = 0.0f;
		switch(_mode) {
		case MODE.MODE1:
		case MODE.MODE3:
			// Maps lever Y from -1..1 to 0..1: fully down gives 0, centred gives 0.5 and fully up
			// gives 1.
			val = _leverRight.GetInputY() * 0.5f + 0.5f;
			break;
		case MODE.MODE2:
		case MODE.MODE4:
			val = _leverLeft.GetInputY() * 0.5f + 0.5f;
			break;
		case MODE.JOYPAD:
			val = _joypad.getValue(Joypad.THROTTLE) * 0.5f + 0.5f;
			break;
		default:
			return 0.0f;
		}
		// 3D mode stretches the value back to -1..1, e.g. 0.5 becomes 0 and 0 becomes -1.
		if(Is3DMode()) {
			val = (val - 0.5f)*2.0f;
		}
		return val;
	}	

	//--------------------------------------------------//
	public void SetNoXMove() {
	//--------------------------------------------------//
		_noXMove = true;
		
		// Only the flag and the icon change; no lever axis is touched.
		SetIconVisible();
	}
	
	//--------------------------------------------------//
	private void SetIconVisible() {
	//--------------------------------------------------//
		const float	start = 0.15f;
		const float step = 0.08f;
		const float height = 0.93f;
		float x = start;
		
		if(_noAileron) {
			_iconAil.SetActive (true);
			_iconAil.transform.position = new Vector3(x, height, 1.0f);
			x+=step;
		}
		if(_noElevator) {
			_iconEle.SetActive (true);
			_iconEle.transform.position = new Vector3(x, height, 1.0f);
			x+=step;
		}
		if(_noRudder) {
			_iconRud.SetActive (true);
			_iconRud.transform.position = new Vector3(x, height, 1.0f);
			x+=step;
		}
		if(_noThrottle) {
			_iconThr.SetActive (true);
			_iconThr.transform.position = new Vector3(x, height, 1.0f);
			x+=step;
		}
		if(_noXMove) {
			_iconXmv.SetActive (true);
			_iconXmv.transform.position = new Vector3(x, height, 1.0f);
			x+=step;
		}
	}
	
	//--------------------------------------------------//
	public bool IsJoy() {
	//--------------------------------------------------//
		if(_mode == MODE.JOYPAD) {
			return true;
		}
		else {
			return false;
		}
	}
	
	//--------------------------------------------------//
	public void SetExModeType(EX_MODE_TYPE val) {
	//--------------------------------------------------//
		_exMode = val;
		
		UpdateExModeButton();
	}
	
	//--------------------------------------------------//
	public EX_MODE_TYPE GetExModeType()
	//--------------------------------------------------//
	{
		return _exMode;
	}
	
	//--------------------------------------------------//
	public void SetExMode(bool val) {
	//--------------------------------------------------//
		_isExMode = val;
		
		UpdateExModeButton();
		
		// Saved so that Start restores it on the next load.
		PlayerPrefs.SetInt("ExMode", (_isExMode ? 1 : 0));
	}
	
	//--------------------------------------------------//
	private void UpdateExModeButton() {
	//--------------------------------------------------//	
		bool val = true;
		// EX_NO hides both buttons; otherwise exactly one button shows, the True button while
		// extra mode is on.
		if(GetExModeType() == EX_MODE_TYPE.EX_NO) {
			_btnExModeTrue.SetActive (false);
			_btnExModeFalse.SetActive (false);
		}
		else {
			_btnExModeTrue.SetActive (IsExMode() == val);
			_btnExModeFalse.SetActive (IsExMode() != val);
		}
	}
	
	//--------------------------------------------------//
	public bool IsExMode() {
	//--------------------------------------------------//
		return _isExMode;
	}
	
	//--------------------------------------------------//
	public bool Is3DMode()
	//--------------------------------------------------//
	{
		// 3D mode needs both the EX_3D type and extra mode switched on.
		if(GetExModeType() == EX_MODE_TYPE.EX_3D && IsExMode()) {
			return true;
		}
		return false;
	}
}
