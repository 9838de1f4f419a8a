using UnityEngine;

public class BtnMappingCancel : MonoBehaviour {
	void OnButtonClick()
	{
		// get joypad from "Joypad" tag object.
		GameObject joy_obj = GameObject.FindWithTag("Joypad");

		// destroy "Joypad" object
		Object.DestroyObject(joy_obj);

		// load select menu
		Application.LoadLevel("Option");
	}
}
