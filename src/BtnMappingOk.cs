using UnityEngine;

public class BtnMappingOk : MonoBehaviour {
	void OnButtonClick()
	{
		// get joypad from "Joypad" tag object.
		GameObject joy_obj = GameObject.FindWithTag("Joypad");
		// Assumes the Joypad object exists; the mapping is saved before it is destroyed.
		TempJoypad joypad = joy_obj.GetComponent(typeof(TempJoypad)) as TempJoypad;

		// set mapping (save to PlayrePrefs)
		joypad._joypad.saveMapping();

		// destroy "Joypad" object
		Object.DestroyObject(joy_obj);
		
		// load select menu
		Application.LoadLevel("Option");
	}
}
