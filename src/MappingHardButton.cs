using UnityEngine;

public class MappingHardButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//AndroidのHardButton「BACK」
		if( Input.GetKeyUp(KeyCode.Escape) )
		{
			// get joypad from "Joypad" tag object.
			GameObject joy_obj = GameObject.FindWithTag("Joypad");
			
			// destroy "Joypad" object
			Object.DestroyObject(joy_obj);
			
			// load select menu
			Application.LoadLevel("Option");
		}
	}
}
