using UnityEngine;

public class MappingSlider : MonoBehaviour {
	public int _joypadNum;
	public GameObject _texSlider;
	public GameObject _prefabJoypad;
	public float _length = 0.25f;
	
	TempJoypad _temp;
	
	// Use this for initialization
	void Start () {
		_temp = TempJoypad.FindJoypad( _prefabJoypad );
	}
	
	// Update is called once per frame
	void Update () {
		// Axis value times _length; e.g. a value of 1 moves the slider 0.25 units.
		Vector3 pos = new Vector3( _temp._joypad.getValue(_joypadNum) * _length, 0, 1 );
		_texSlider.transform.localPosition = pos;
	}
}
