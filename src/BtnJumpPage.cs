/*
 * A page button for Scroller: each frame it disables itself while the scroller is on its own page
 * and re-enables otherwise, and a click asks the scroller to jump to that page.
 */
using UnityEngine;

public class BtnJumpPage : MonoBehaviour {
	
	public GameObject	_scrollerObj;
	public int			_page;
	
	private Scroller	_scroller;
	private IdlButton	_btn;

	void Start () {
		_scroller = _scrollerObj.GetComponent(typeof(Scroller)) as Scroller;
		_btn = this.gameObject.GetComponent(typeof(IdlButton)) as IdlButton;
	}
	
	void Update () {
		if (_scroller.CurPage() == _page) {
			if (_btn.IsEnable()) {
				_btn.SetEnable(false);
			}
		} else {
			if (!_btn.IsEnable()) {
				_btn.SetEnable(true);
			}
		}
	}
	
	void OnButtonClick() {
		_scroller.JumpPage(_page);
	}
}
