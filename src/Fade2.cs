/*
 * Fades this object's GUITexture from clear to `_color`, loads `_loadLevel`, then fades back to
 * clear and destroys itself. `_state` records which half of the fade is running and `_t` counts
 * time within that half. The optional `_nowloading` object is switched on just before the load and
 * off again on the first fading frame.
 */
using UnityEngine;

[RequireComponent (typeof (GUITexture))]
public class Fade2 : MonoBehaviour {

	private enum STATE{
		OUT,
		IN
	}
	public Color _color = new Color(0, 0, 0);
	public float _time = 1.0f;
	public GameObject _nowloading = null;
	public string _loadLevel = string.Empty;

	private float _t;
	private STATE _state;

	// Use this for initialization
	void Start () {
		_t = 0;
		_state = STATE.OUT;
		// The object is kept through the level load so the fade-in half can run in the new scene.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		_t += Time.deltaTime;

		if(_t >= _time)
		{
			if(_state == STATE.OUT)
			{
				if(_nowloading)
				{
					_nowloading.SetActive(true);
				}
				Application.LoadLevel(_loadLevel);
				// Resetting `_t` here starts the fade-in timing from zero.
				_t = 0.0f;
				_state = STATE.IN;
			}
			else
			{
				DestroyObject(gameObject);
			}
		}
		else
		{
			if(_nowloading && _nowloading.activeSelf)
			{
				_nowloading.SetActive(false);
			}

			// `p` eases from 0 to 1 along a cosine curve; at `_t` = `_time`/2, cos(PI/2) = 0, so
			// `p` = 0.5.
			float p = 1.0f - ((Mathf.Cos(_t/_time * Mathf.PI) * 0.5f) + 0.5f);
			Color col;
			if(_state == STATE.OUT)
			{
				col = Color.Lerp(Color.clear, _color, p);
			}
			else
			{
				col = Color.Lerp(_color, Color.clear, p);
			}
			gameObject.guiTexture.color = col;
		}
	}
}
