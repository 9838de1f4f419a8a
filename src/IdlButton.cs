/*
 * A touch or mouse button that swaps child textures for its normal, hover, pressed and disabled
 * looks. `Update` reads touches or the mouse each frame and drives a small state machine. A press
 * moves from NORMAL to ACTIVE, and an Ended phase while still on the button moves to CLICK. CLICK
 * sends `OnButtonClick` on the next frame. Label text is picked by system language.
 */
using UnityEngine;

public class IdlButton : MonoBehaviour {

	public enum STATE {
		NORMAL,
		HOVER,
		ACTIVE,
		CLICK,
		DISABLE
	}
	public GameObject _texNormal;
	public GameObject _texActive;
	public GameObject _texHover;
	public GameObject _texDisable;
	public GameObject _image;
	public GameObject _imageJp;
	public GameObject _text;
	public string _txtEng;
	public string _txtJpn;

	public float _textScale = 1.0f;

	private STATE _state;
	private Rect _pixelInset;
	private bool _init = false;
	private Vector2 _onPos;
	private float _moveLen;
	public float _pushOffset = 6;

	// Use this for initialization
	void Start () {
		// The starting inset is saved so that `ChangeState` can always rebuild the offset from it.
		_pixelInset = new Rect(_image.guiTexture.pixelInset);
		if( Application.systemLanguage == SystemLanguage.Japanese )
		{
			_image.SetActive(false);
			_imageJp.SetActive(true);
			if( _text != null )
			{
				_text.guiText.text = _txtJpn;
			}
		}
		else
		{
			if( _text != null )
			{
				_text.guiText.text = _txtEng;
			}
		}
		if(_text != null)
		{
			// The font size is 1/20 of the screen height times `_textScale`; a 720-pixel screen at
			// scale 1 gives 36.
			_text.guiText.fontSize = (int)(Screen.height / 20f * _textScale);
		}
		// `_moveLen` is 5% of the screen diagonal; at 1920x1080 that is about 110 pixels of drift
		// before a press is dropped.
		_moveLen = Mathf.Sqrt( Screen.height*Screen.height + Screen.width*Screen.width )*0.05f;
		_init = true;
	}

	public void SetEnable( bool val )
	{
		if(val)
		{
			ChangeState(STATE.NORMAL);
		}
		else
		{
			ChangeState(STATE.DISABLE);
		}
	}

	public bool IsEnable()
	{
		if(_state == STATE.DISABLE)
		{
			return false;
		}
		return true;
	}

	public void SetImage( Texture image, Texture imageJp )
	{
		_image.guiTexture.texture = image;
		_imageJp.guiTexture.texture = imageJp;
	}

	// Update is called once per frame
	void Update () {
		bool touched = false;
		Vector2 pos = _onPos;
		TouchPhase phase = TouchPhase.Canceled;
		foreach(Touch touch in Input.touches)
		{
			// `touched` ends up reflecting only the last touch in the list, while `phase` and
			// `pos` keep the last touch that hit the button.
			touched = _texNormal.guiTexture.HitTest(touch.position);
			if(touched)
			{
				phase = touch.phase;
				pos = touch.position;
			}
		}

		// With no touches, a hovering mouse counts as touched. A left-button release reports
		// Began, so the release enters ACTIVE, and the next hovered frame reports Ended, which
		// moves to CLICK.
		if(Input.touchCount == 0 && _texNormal.guiTexture.HitTest(Input.mousePosition))
		{
			touched = true;
			if(Input.GetMouseButtonUp(0))
			{
				phase = TouchPhase.Began;
				pos = Input.mousePosition;
			}
			else
			{
				phase = TouchPhase.Ended;
				pos = Input.mousePosition;
			}
		}

		switch(_state)
		{
		case STATE.NORMAL:
		{
			if(touched && phase == TouchPhase.Began)
			{
				ChangeState(STATE.ACTIVE);
				_onPos = pos;
			}
			break;
		}
		case STATE.HOVER:
		{
			if(touched)
			{
				ChangeState(STATE.ACTIVE);
			}
			else if(Input.touchCount == 0)
			{
				ChangeState(STATE.NORMAL);
			}
			break;
		}
		case STATE.ACTIVE:
		{
			// The press is dropped if the pointer has moved more than `_moveLen` from where it
			// started.
			if((_onPos - pos).magnitude > _moveLen)
			{
				ChangeState(STATE.NORMAL);
			}
			else if( ! touched)
			{
				ChangeState(STATE.NORMAL);
			}
			else if( phase == TouchPhase.Ended)
			{
				ChangeState(STATE.CLICK);
			}
			break;
		}
		case STATE.CLICK:
		{
			// CLICK lasts a single frame; `SendMessage` calls `OnButtonClick` on components of
			// this same GameObject.
			SendMessage("OnButtonClick");
			ChangeState(STATE.NORMAL);
			break;
		}
		}
	}

	/// <summary>
	/// Hides the texture of the old state, then shows the new one. ACTIVE and DISABLE shift the
	/// image and text down by `_pushOffset`. The inset is rebuilt from `_pixelInset`, so repeated
	/// changes don't accumulate the shift.
	/// </summary>
	private void ChangeState(STATE state)
	{
		switch(_state)
		{
		case STATE.NORMAL:
		{
			_texNormal.SetActive(false);
			break;
		}
		case STATE.HOVER:
		{
			_texHover.SetActive(false);
			break;
		}
		case STATE.ACTIVE:
		{
			_texActive.SetActive(false);
			break;
		}
		case STATE.CLICK:
		{
			_texNormal.SetActive(false);
			break;
		}
		case STATE.DISABLE:
		{
			_texDisable.SetActive(false);
			break;
		}
		}
		_state = state;
		Rect pix = new Rect(_pixelInset);
		Vector2 textPix = new Vector2();
		switch(_state)
		{
		case STATE.NORMAL:
		{
			_texNormal.SetActive(true);
			break;
		}
		case STATE.HOVER:
		{
			_texHover.SetActive(true);
			break;
		}
		case STATE.ACTIVE:
		{
			_texActive.SetActive(true);
			pix.y -= _pushOffset;
			textPix.y -= _pushOffset;
			break;
		}
		case STATE.CLICK:
		{
			_texNormal.SetActive(true);
			break;
		}
		case STATE.DISABLE:
		{
			_texDisable.SetActive(true);
			pix.y -= _pushOffset;
			textPix.y -= _pushOffset;
			break;
		}
		}
		// The inset is only applied after `Start`, once `_pixelInset` has been captured.
		if(_init)
		{
			_image.guiTexture.pixelInset = pix;
			_imageJp.guiTexture.pixelInset = pix;
			if(_text != null)
			{
				_text.guiText.pixelOffset = textPix;
			}
		}
	}
}
