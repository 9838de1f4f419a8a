/*
 * Each frame moves _texSlider sideways by the axis value times _length; for example, 0.5 gives x =
 * 0.1875.
 */
using UnityEngine;

public class CalibrationSlider : MonoBehaviour {

	public int _axis;
	public GameObject _texSlider;
	public float _length = 0.375f;

	void Update () {

		float axis = Joypad.GetAxisValue( _axis );
		Vector3 pos = new Vector3( (axis * _length), 0.0f, 1);
		_texSlider.transform.localPosition = pos;
	}
}
