/*
 * Moves its GameObject so that y equals the page number, from 0 to _pageMax. Arrow keys, JumpPage
 * calls or a touch drag and release pick a target page. The object then eases toward that page,
 * and the page is saved to PlayerPrefs under _prefsName, which Start reads back.
 */
using UnityEngine;

public class VerticalScroller : MonoBehaviour
{
	enum STATE {
		STOP,
		SLIDE,
		MOVE,
	}
	STATE 		_state;
	int			_curPage;
	float		_slide;
	int			_jumpPage = -1;
	public float _slideSpeed = 0.5f;
	public int  _pageMaxPro;
	public int	_pageMaxFree;
	int			_pageMax;
	public	GameObject 	_upArrow;
	public 	GameObject 	_downArrow;
	public	string		_prefsName;

	// Use this for initialization
	void Start () {
		_curPage = PlayerPrefs.GetInt(_prefsName);
		_pageMax = _pageMaxFree;
		
		Vector3 p = this.gameObject.transform.position;
		p.y = _curPage;
		this.gameObject.transform.position = p;

		_upArrow.SetActive( 0 < _curPage );
		_downArrow.SetActive( _curPage < _pageMax );
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 	p = this.gameObject.transform.position;
		int			roundedY = (int)p.y;

		// キーボード
		if( Input.GetKeyDown( KeyCode.DownArrow ) == true ) {
			JumpPage( _curPage+1 );
		} else if( Input.GetKeyDown( KeyCode.UpArrow ) == true) {
			JumpPage( _curPage-1 );
		} else if( _state == STATE.STOP || _state == STATE.SLIDE ) {		// タッチで動かす
			if( Input.touchCount>0 ) {
				Touch t = Input.touches[0];
				// Drag distance is measured in screen heights, so a full-screen drag moves the
				// object by one page.
				float deltaY = t.deltaPosition.y/Screen.height;
				_slide += deltaY;
				p.y += deltaY;
				_state = STATE.SLIDE;
			} else {						// タッチを離した
				if( _state == STATE.SLIDE ) {
					// On release, a net drag past 0.05 screen heights in either direction moves
					// one page; a smaller drag snaps back to the current page.
					float seepCheck = 0.05f;
					if( _slide < -seepCheck ) {
						JumpPage( _curPage-1 );
					} else if( _slide > seepCheck ) {
						JumpPage( _curPage+1 );
					} else {
						JumpPage( _curPage );
					}
				}
			}
		} else {
			float jumpY = _jumpPage*1f;
			if( Mathf.Abs(p.y-jumpY) < 0.001f ) {
				p.y = jumpY;
				_curPage = _jumpPage;
				PlayerPrefs.SetInt(_prefsName,_curPage);
				_state = STATE.STOP;
				_jumpPage = -1;
				_slide = 0;
			} else {
				// With _slideSpeed 0.5, each frame covers half the remaining distance: going from
				// 0 to 1 gives 0.5, 0.75, 0.875, and so on, until the gap is within 0.001.
				p.y = p.y*(1-_slideSpeed) + jumpY*_slideSpeed;
			}
		}
		this.gameObject.transform.position = p;
		
		_upArrow.SetActive( 0 < Mathf.Round(p.y) );
		_downArrow.SetActive( Mathf.Round(p.y) < _pageMax );
	}

	public int CurPage() {
		return _curPage;
	}
	public void JumpPage( int page ) {
		_jumpPage = Mathf.Max( 0, Mathf.Min(page,_pageMax) );
		_state = STATE.MOVE;
	}
}
