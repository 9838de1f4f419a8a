using UnityEngine;

public class ChkMappingReverse : MonoBehaviour {
	public GameObject _prefabJoypad;
	public int _joypadNum;
	
	TempJoypad _temp;
	IdlCheck _check;
	
	// Use this for initialization
	void Start () {
		_temp = TempJoypad.FindJoypad( _prefabJoypad );
		_check = gameObject.GetComponent(typeof(IdlCheck)) as IdlCheck;
		// Checkbox starts from the stored reverse flag for this axis.
		_check.SetCheck( _temp._joypad.getReverse(_joypadNum) );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCheckClick(bool val)
	{
		// Changes only the temporary joypad; these persist only when OK saves them.
		_temp._joypad.setReverse( _joypadNum, val );
	}
}
