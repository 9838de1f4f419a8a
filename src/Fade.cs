/*
 * Blends the GUITexture color from _startColor to _endColor over _time seconds. It then loads
 * _loadLevel, or destroys the object if that is empty.
 */
using UnityEngine;

public class Fade : MonoBehaviour
{
	public Color	_startColor;
	public Color	_endColor;
	public float	_time = 1.0f;
	public string	_loadLevel = string.Empty;
	private float	_t;

	void Start () {
		_t = 0;
	}

	void Update () {
		_t += Time.deltaTime;
		if(_t >= _time){
			if(_loadLevel != string.Empty){
				Application.LoadLevel(_loadLevel);
			}else{
				DestroyObject(this.gameObject);
			}
		}else{
			// Cosine ease: t is 0 at the start, 0.5 at half of _time and 1 at the end.
			float t = 1.0f - (Mathf.Cos(_t / _time * Mathf.PI) * 0.5f + 0.5f);
			Color c = Color.Lerp(_startColor, _endColor, t);
			this.gameObject.guiTexture.color = c;
		}
	}
}
