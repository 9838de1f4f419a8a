/*
 * Finds the Joypad-tagged TempJoypad at start, then each frame places _texSlider at that joypad's
 * choose value for _joypadNum scaled by _length.
 */
using UnityEngine;

public class ChooseSlider : MonoBehaviour {

	public int _joypadNum;
	public GameObject _texSlider;
	public float _length = 0.25f;

	private TempJoypad _temp;

	void Start () {

		GameObject obj = GameObject.FindWithTag("Joypad");
		_temp = obj.GetComponent(typeof(TempJoypad)) as TempJoypad;
	}

	void Update () {

		Vector3 pos = new Vector3( (_temp._joypad.getChooseVal(_joypadNum) * _length), 0.0f, 1);
		_texSlider.transform.localPosition = pos;
	}
}
