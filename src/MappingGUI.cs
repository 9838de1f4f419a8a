/*
 * Mapping screen display: Start finds or creates the shared TempJoypad and logs the selected
 * source for channels 0 to 3. Update polls the joypad each frame, and OnGUI draws four channel
 * labels in a left column.
 */
using UnityEngine;

public class MappingGUI : MonoBehaviour {
	public GUISkin _guiSkin;
	public GameObject _prefabJoypad;
	
	TempJoypad _temp;
	
	// Use this for initialization
	void Start () {
		// temp_joypad
		_temp = TempJoypad.FindJoypad( _prefabJoypad );

		Debug.Log("Ail : " + _temp._joypad.getSelect(0));
		Debug.Log("Ele : " + _temp._joypad.getSelect(1));
		Debug.Log("Rud : " + _temp._joypad.getSelect(2));
		Debug.Log("Thr : " + _temp._joypad.getSelect(3));
	}
	
	// Update is called once per frame
	void Update () {
		_temp._joypad.updateInput();
	}
	
	void OnGUI()
	{
		int w = Screen.width;
		int h = Screen.height;
		
		// A fraction of screen height: labels are 0.15h tall, with rows at 1.5, 2.5, 3.5 and 4.5
		// times that; a 720 px screen puts Aileron at y = 162.
		float ofsX = 0.15f;
		
		GUI.skin = _guiSkin;
		GUI.Label(new Rect(w*0.05f, h*ofsX * 1.5f, w*0.125f, h*ofsX), "Aileron" );
		GUI.Label(new Rect(w*0.05f, h*ofsX * 2.5f, w*0.125f, h*ofsX), "Elevator" );
		GUI.Label(new Rect(w*0.05f, h*ofsX * 3.5f, w*0.125f, h*ofsX), "Rudder" );
		GUI.Label(new Rect(w*0.05f, h*ofsX * 4.5f, w*0.125f, h*ofsX), "Throttle" );
	}
}
