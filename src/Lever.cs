/*
 * On-screen stick for one half of the screen. It turns touches, or the held mouse when there are
 * no touches, into X and Y values in -1..1 and draws a frame, a knob and two cross lines at that
 * position. Start sizes the stick from screen size and dpi. InputConverter reads the values and
 * disables axes, and InitPosition sets the starting state for the saved InputMode.
 */
using UnityEngine;

public class Lever : MonoBehaviour {
	public bool _isRight = true;
	
	public GameObject _texFrame;
	public GameObject _texLever;
	public GameObject _texLineHori;
	public GameObject _texLineVert;
	
	float _frameSize;
	float _leverSize;
	float _lineWidth;
	float _lineLen;
	float _moveRange;
	
	float _cx;
	float _cy;
	
	float _inputX;
	float _inputY;
	
	bool _enableX = true;
	bool _enableY = true;
	bool _lockY = false;
	
	/// <summary>
	/// -1 means no finger holds the lever.
	/// </summary>
	int _fingerId = -1;

	void Start () {
		int width = Screen.width;
		int height = Screen.height;
		float dpi;
		
		// Gives about 1.2 inches of frame, or a fifth of the width when dpi is unknown, capped at
		// half the height. For example, a 1920x1080 screen with no dpi gives a 384 px frame and a
		// move range of 163.2 px.
		if(Screen.dpi > 0.0f) {
			dpi = Screen.dpi * 1.2f;
		}
		else {
			dpi = width * 0.2f;
		}
		float max = height * 0.5f;
		_frameSize = Mathf.Min(dpi, max);
		_leverSize = _frameSize * 0.1f;
		_lineWidth = _frameSize * 0.05f;
		_lineLen = _frameSize * 0.95f;
		_moveRange = _frameSize * 0.85f * 0.5f;
		
		// The centre sits half a frame in from its side edge and half a frame below mid-height,
		// e.g. 1728, 348 for the right lever in the example above.
		if(_isRight) {
			_cx = width - _frameSize / 2.0f;
		}
		else {
			_cx = _frameSize / 2.0f;
		}
		_cy = height / 2.0f - _frameSize / 2.0f;
		
		InitPosition();
	}
	
	public void InitPosition() {
		int mode = PlayerPrefs.GetInt("InputMode");
		if(mode == 4) {
			gameObject.SetActive(false);
		}
		else {
			if(_isRight) {
				// The throttle lever (right in modes 0 and 2, left in modes 1 and 3) starts fully
				// down and keeps its Y when released.
				if(mode == 0 || mode == 2) {
					_lockY = true;
					SetInput(0.0f, -1.0f);
				}
				else {
					SetInput(0.0f, 0.0f);
				}
			}
			else {
				if(mode == 1 || mode == 3) {
					_lockY = true;
					SetInput(0.0f, -1.0f);
				}
				else {
					SetInput(0.0f, 0.0f);
				}
			}
		}
	}
	
	public void SetEnableX(bool val) {
		_enableX = val;
		_texLineHori.SetActive (val);
	}
	
	public void SetEnableY(bool val) {
		_enableY = val;
		_texLineVert.SetActive (val);
		// A disabled Y axis is also zeroed at once.
		if(!val) {
			SetInput(_inputX, 0.0f);
		}
	}
	
	void Update () {
		int width = Screen.width;
		int height = Screen.height;
		int longside = (int)Mathf.Max((float)(height/2), _frameSize);
		
		if(!_enableX && !_enableY) {
			SetInput(0, 0);
			return;
		}
		
		foreach(Touch t in Input.touches) {
			// A touch counts if it is on this lever's half and either lies below max(half height,
			// frame size) or belongs to the finger already holding the lever, so a held finger may
			// drag above that line. The first such touch wins.
			if((t.position.x > width/2) == _isRight) {
				if(t.position.y < longside || _fingerId == t.fingerId) {
					float x = (t.position.x - _cx) / _moveRange;
					float y = (t.position.y - _cy) / _moveRange;
					x = Mathf.Clamp(x, -1.0f, 1.0f);
					y = Mathf.Clamp(y, -1.0f, 1.0f);
					if(!_enableX) {
						x = 0.0f;
					}
					if(!_enableY) {
						y = 0.0f;
					}
			
					SetInput(x, y);
					_fingerId = t.fingerId;
					return;
				}
			}
		}

		// With no touch held, X re-centres, Y stays put on the throttle lever and re-centres
		// otherwise, and the finger claim is dropped.
		if(_lockY) {
			SetInput(0.0f, _inputY);
		}
		else {
			SetInput(0.0f, 0.0f);
		}
		_fingerId = -1;
		
		// The mouse fallback runs only while no finger touches and is limited to the lower half on
		// this lever's side.
		if(Input.touchCount == 0 && Input.GetMouseButton(0)) {
			if(Input.mousePosition.y < height/2) {
				if((Input.mousePosition.x > width/2) == _isRight) {
					float x = (Input.mousePosition.x - _cx) / _moveRange;
					float y = (Input.mousePosition.y - _cy) / _moveRange;

					x = Mathf.Clamp(x, -1.0f, 1.0f);
					y = Mathf.Clamp(y, -1.0f, 1.0f);
					if(!_enableX) {
						x = 0.0f;
					}
					if(!_enableY) {
						y = 0.0f;
					}
				
					SetInput(x, y);
					return;
				}
			}
		}
	}
	
	public void SetInput(float x, float y) {
		_inputX = x;
		_inputY = y;
		
		SetLeverPos(x, y);
	}
	
	public float GetInputX() {
		return _inputX;
	}
	
	public float GetInputY() {
		return _inputY;
	}
	
	private void SetLeverPos(float x, float y) {
		float lx = _cx + _moveRange * x;
		float ly = _cy + _moveRange * y;
	 
		_texFrame.guiTexture.pixelInset = new Rect(_cx - _frameSize / 2.0f, _cy - _frameSize / 2.0f, _frameSize, _frameSize);
		_texLever.guiTexture.pixelInset = new Rect(lx - _leverSize / 2.0f, ly - _leverSize / 2.0f, _leverSize, _leverSize);
		_texLineHori.guiTexture.pixelInset = new Rect(_cx - _lineLen / 2.0f, ly - _lineWidth / 2.0f, _lineLen, _lineWidth);
		_texLineVert.guiTexture.pixelInset = new Rect(lx - _lineWidth / 2.0f, _cy - _lineLen / 2.0f, _lineWidth, _lineLen);
	}
}
