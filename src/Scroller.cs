/*
 * Pages the object sideways one unit per page. Touch drags slide it, and releasing snaps it to the
 * adjacent or the same page. Arrow keys or JumpPage start an eased move. The page is loaded from
 * and saved to "TutorialPage".
 */
using UnityEngine;

public class Scroller : MonoBehaviour {
	
	// 遊戲者操作状態
	private enum STATE {
		STOP,
		SLIDE,
		MOVE,
	};
	
	public int			_pageMaxPro;
	public int			_pageMaxFree;
	
	public GameObject	_leftArrow;
	public GameObject	_rightArrow;
	
	private STATE		_state;
	private int			_curPage;
	/// <summary>
	/// Sum of this drag's deltas in screen widths; past ±0.05 on release it turns the page, and at
	/// or under that it snaps back.
	/// </summary>
	private float		_slide;
	private int			_pageMax;
	private int			_jumpPage = -1;

	/// ページ移動スピード
	public float		_slideSpeed = 0.5f;
	
	void Start () {
		_curPage = PlayerPrefs.GetInt("TutorialPage");
		_pageMax = _pageMaxFree;
		Vector3 pos = this.gameObject.transform.position;
		pos.x = -_curPage;
		this.gameObject.transform.position = pos;
		_leftArrow.SetActive(0 < _curPage);
		_rightArrow.SetActive(_curPage < _pageMax);
	}
	
	void Update () {
		Vector3  	pos  = this.gameObject.transform.position;
		// The arrows use the page truncated from the position before this frame's move, e.g. x =
		// -1.6 gives offs 1.
		int			offs = (int)(-pos.x);

		if (Input.GetKeyDown(KeyCode.RightArrow)) {
			JumpPage(_curPage + 1);
		}
		else if (Input.GetKeyDown(KeyCode.LeftArrow)) {
			JumpPage(_curPage - 1);
		}
		else if ((_state == STATE.STOP) || (_state == STATE.SLIDE)) {
			if (Input.touchCount > 0) {
				Touch touch = Input.touches[0];
				float slide = touch.deltaPosition.x / Screen.width;
				_slide += slide;
				pos.x  += slide;
				_state  = STATE.SLIDE;
			}
			else if (_state == STATE.SLIDE) {
				if (_slide < -0.05f) {
					JumpPage(_curPage + 1);
				}
				else if (_slide > 0.05f) {
					JumpPage(_curPage - 1);
				}
				else {
					JumpPage(_curPage);
				}
			}
		}
		else {
			float target = _jumpPage * -1;
			// Within 0.001 of the target, the move snaps exactly, saves the page and resets the
			// drag state so the next touch starts fresh.
			if (Mathf.Abs(pos.x - target) < 0.001f) {
				pos.x = target;
				_curPage = _jumpPage;
				PlayerPrefs.SetInt("TutorialPage", _curPage);
				_state = STATE.STOP;
				_jumpPage = -1;
				_slide = 0;
			}
			else {
				// Each frame covers a _slideSpeed share of the remaining gap, e.g. with 0.5 going
				// from 0 to -2: -1, -1.5, -1.75 and so on.
				pos.x = pos.x * (1-_slideSpeed) + target * _slideSpeed;
			}
		}
		this.gameObject.transform.position = pos;
		
		_leftArrow.SetActive(0 < offs);
		_rightArrow.SetActive(offs < _pageMax);
	}
	
	public int CurPage() {
		return _curPage;
	}
	
	public void JumpPage(int page) {
		// Clamps to 0.._pageMax, e.g. 7 with max 5 gives 5 and -1 gives 0.
		_jumpPage = Mathf.Max(0, Mathf.Min(page, _pageMax));
		_state = STATE.MOVE;
	}
}
