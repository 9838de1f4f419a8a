/*
 * On click, moves the VerticalScroller by _dir pages; JumpPage clamps the target to the valid
 * range.
 */
using UnityEngine;

public class BtnVerticalArrow : MonoBehaviour
{
	public GameObject	_scrollerObj;
	public int			_dir;	// 方向
	VerticalScroller 	_scroller;
	
	void Start () {
		_scroller = _scrollerObj.GetComponent<VerticalScroller>();
	}
	void Update () {
	}
	void OnButtonClick() {
		_scroller.JumpPage( _scroller.CurPage()+_dir );
	}
}
