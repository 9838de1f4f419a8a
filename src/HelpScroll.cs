/*
 * Scrolls this object vertically by dragging the first touch, keeps a decaying momentum after
 * release, and eases it back when it passes the scroll bounds.
 */
using UnityEngine;

public class HelpScroll : MonoBehaviour
{
	public GameObject _image = null;

	private float _speed = 0.0f;
	private float _prePos = 0.0f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			float diff;
			switch(touch.phase)
			{
			case TouchPhase.Began:
			{
				_prePos = touch.position.y;
				break;
			}
			case TouchPhase.Moved:
			{
				// The drag is normalised by screen height, so dragging the whole screen height
				// moves the object 1 unit.
				diff = (touch.position.y - _prePos) / Screen.height;
				_prePos = touch.position.y;
				Vector3 pos = transform.position;
				pos.y += diff;
				transform.position = pos;
				// Speed averages the previous speed with the newest step, which smooths out
				// jittery moves.
				_speed = (_speed+diff) / 2.0f;
				break;
			}
			}
		}
		else if(_speed != 0.0f)
		{
			Vector3 pos = transform.position;
			pos.y += _speed;
			transform.position = pos;
			_speed *= 0.95f;
			// Momentum stops once it falls below one pixel per frame.
			if(Mathf.Abs(_speed) < 1.0f/Screen.height)
			{
				_speed = 0.0f;
			}
		}

		Vector3 newpos = transform.position;
		// Valid positions run from 0 to `heightMax`; outside them the position closes 10% of the
		// gap each frame, e.g. y = -0.5 becomes -0.45.
		float heightMax = _image.transform.localScale.y * 3.0f - 1.0f;
		if(newpos.y < 0.0f)
		{
			newpos.y = newpos.y * 0.9f;
		}
		else if(newpos.y > heightMax)
		{
			newpos.y = newpos.y * 0.9f + heightMax * 0.1f;
		}
		transform.position = newpos;
	}
}
