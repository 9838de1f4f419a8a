/*
 * Passes the saved MappingSelect value and this button's _axis to the shared TempJoypad's
 * setSelect, then loads the Mapping scene.
 */
using UnityEngine;

public class BtnChoose : MonoBehaviour {
	
	public int _axis;
	
	void OnButtonClick(){
		
		GameObject obj = GameObject.FindWithTag("Joypad");
		TempJoypad joypad = obj.GetComponent(typeof(TempJoypad)) as TempJoypad;
		int select = PlayerPrefs.GetInt("MappingSelect");
		Debug.Log("SetSelect(" + select + "," + _axis + ")");
		joypad._joypad.setSelect(select, _axis);
		Application.LoadLevel("Mapping");
	}
}
