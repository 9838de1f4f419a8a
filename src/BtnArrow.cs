using UnityEngine;

public class BtnArrow : MonoBehaviour
{
	public GameObject	_scrollerObj;
	public int			_dir;	// 方向
	Scroller 			_scroller;
	
	// Use this for initialization
	void Start () {
		// _scrollerObj must carry a Scroller.
		_scroller = _scrollerObj.GetComponent( typeof(Scroller) ) as Scroller;
	}
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// _dir is added to the current page and passed on without a range check.
	/// </summary>
	void OnButtonClick() {
		// 円状のページング
		_scroller.JumpPage( _scroller.CurPage()+_dir );
	}
}
