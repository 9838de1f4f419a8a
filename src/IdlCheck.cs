/*
 * Toggle check box driven by touch or, when no finger is down, by the mouse. Update reads the
 * input into a hit flag and a touch phase, then steps a small state machine. A press moves ON or
 * OFF to ACTIVE, sliding off moves to HOVER, and releasing on the box goes to CLICK. The next
 * frame flips the check and sends OnCheckClick with the new value. ChangeState swaps which state
 * texture is shown and shifts the label image down for pressed-looking states.
 */
using UnityEngine;

public class IdlCheck : MonoBehaviour {
	
	public GameObject _texOn;
	public GameObject _texOff;
	public GameObject _texActive;	
	public GameObject _texHover;
	public GameObject _texDisable;
	public GameObject _image;
	public GameObject _imageJp;
	
	private bool _toggle = false;
	private STATE _state = STATE.OFF;
	/// <summary>
	/// Label rectangle captured in Start; ChangeState applies its offsets to this base.
	/// </summary>
	private Rect _pixelInset;
	/// <summary>
	/// Guards ChangeState: before Start there is no captured rectangle to apply, so only the
	/// textures change.
	/// </summary>
	private bool _init;
	public float _pushOffset = 6.0f;
	
	//--------------------------------------------------//
	public enum STATE {
	//--------------------------------------------------//
		ON,
		OFF,
		HOVER,
		ACTIVE,
		CLICK,
		DISABLE,
	};
	
	//--------------------------------------------------//
	void Start () {
	//--------------------------------------------------//
		_pixelInset = new Rect(_image.guiTexture.pixelInset);
		
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			_image.SetActive (false);
			_imageJp.SetActive (true);
		}
		
		_init = true;
	}
	
	//--------------------------------------------------//
	public void SetCheck(bool val) {
	//--------------------------------------------------//
		_toggle = val;
		if(val) {
			ChangeState(STATE.ON);
		}
		else {
			ChangeState(STATE.OFF);
		}
	}
	
	//--------------------------------------------------//
	public bool GetCheck() {
	//--------------------------------------------------//
		return _toggle;
	}
	
	//--------------------------------------------------//
	public void SetEnable(bool val) {
	//--------------------------------------------------//
		if(val) {
			if(_toggle) {
				ChangeState(STATE.ON);
			}
			else {
				ChangeState(STATE.OFF);
			}			
		}
		else {
			ChangeState(STATE.DISABLE);
		}
	}
	
	//--------------------------------------------------//
	public bool IsEnable() {
	//--------------------------------------------------//
		if(_state == STATE.DISABLE) {
			return false;
		}
		return true;
	}	
	
	//--------------------------------------------------//
	public void SetImage(Texture image, Texture imageJp) {
	//--------------------------------------------------//
		_image.guiTexture.texture = image;
		_imageJp.guiTexture.texture = imageJp;
	}
	
	//--------------------------------------------------//
	void Update () {
	//--------------------------------------------------//
		bool  hit = false;
		TouchPhase phase = TouchPhase.Canceled;
		
		// hit is overwritten by every touch, so it reflects the last touch, while phase keeps the
		// phase of the last touch that did land on the box.
		foreach(Touch t in Input.touches) {
			hit = _texOn.guiTexture.HitTest (t.position) ||
			  _image.guiTexture.HitTest (t.position);
			if(hit) {
				phase = t.phase;
			}
		}
		
		// Mouse fallback: the release frame reports Began and later frames over the box report
		// Ended. A click therefore goes to ACTIVE on release, to CLICK on the next frame, and
		// toggles on the frame after that.
		if(Input.touchCount == 0) {
			if(_texOn.guiTexture.HitTest(Input.mousePosition) ||
			   _image.guiTexture.HitTest (Input.mousePosition)) {
				hit = true;
				if(Input.GetMouseButtonUp(0)) {
					phase = TouchPhase.Began;
				}
				else {
					phase = TouchPhase.Ended;
				}
			}
		}
		
		switch(_state) {
		case STATE.ON:
		case STATE.OFF:
			if(hit && phase == TouchPhase.Began) {
				ChangeState(STATE.ACTIVE);
			}
			break;
		case STATE.HOVER:
			// Coming back onto the box re-arms ACTIVE; with no touches at all, the box falls back
			// to ON or OFF through SetCheck.
			if(hit) {
				ChangeState(STATE.ACTIVE);
			}
			else if(Input.touchCount == 0) {
				SetCheck(_toggle);
			}
			break;
		case STATE.ACTIVE:
			if(!hit) {
				ChangeState(STATE.HOVER);
			}
			else if(phase == TouchPhase.Ended) {
				ChangeState(STATE.CLICK);
			}
			break;
		case STATE.CLICK:
			// SetCheck leaves the CLICK state, so the toggle and the message happen once per
			// click; SendMessage reaches OnCheckClick on this object's components.
			SetCheck(!_toggle);
			SendMessage("OnCheckClick", _toggle);
			break;
		default:
			break;
		}
	}
	
	//--------------------------------------------------//
	private void ChangeState(STATE state) {
	//--------------------------------------------------//
		switch(_state) {
		case STATE.ON:
			_texOn.SetActive(false);
			break;
		case STATE.OFF:
			_texOff.SetActive(false);
			break;
		case STATE.HOVER:
			_texHover.SetActive(false);
			break;
		case STATE.ACTIVE:
			_texActive.SetActive(false);
			break;
		case STATE.CLICK:
			_texOn.SetActive(false);
			break;
		case STATE.DISABLE:
			_texDisable.SetActive(false);
			break;
		default:
			break;
		}
		_state = state;
		
		// ON, ACTIVE, CLICK and DISABLE draw the label _pushOffset pixels lower, e.g. an inset y
		// of 100 becomes 94 with the default offset; OFF and HOVER use the captured rectangle.
		Rect pixel = new Rect(_pixelInset);
		switch(_state) {
		case STATE.ON:
			_texOn.SetActive(true);
			pixel.y -= _pushOffset;
			break;
		case STATE.OFF:
			_texOff.SetActive(true);
			break;
		case STATE.HOVER:
			_texHover.SetActive(true);
			break;
		case STATE.ACTIVE:
			_texActive.SetActive(true);
			pixel.y -= _pushOffset;
			break;
		case STATE.CLICK:
			_texOn.SetActive(true);
			pixel.y -= _pushOffset;
			break;
		case STATE.DISABLE:
			_texDisable.SetActive(true);
			pixel.y -= _pushOffset;
			break;
		default:
			break;
		}
		
		if(_init) {
			_image.guiTexture.pixelInset = pixel;
			_imageJp.guiTexture.pixelInset = pixel;
		}
	}
}
