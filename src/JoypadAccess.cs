/*
 * Icon that shows whether any joystick is connected, swapping its GUITexture between the enabled
 * and disabled textures every frame.
 */
using UnityEngine;

public class JoypadAccess : MonoBehaviour {
	
	public bool _checkMode;
	public Texture _iconEnable;
	public Texture _iconDisable;
	
	//--------------------------------------------------//	
	void Start () {
	//--------------------------------------------------//
		if(_checkMode && PlayerPrefs.GetInt("InputMode") != 4) {
			Destroy (this);
		}
		else {
			CheckAccess();
		}
	}
	
	//--------------------------------------------------//
	void Update () {
	//--------------------------------------------------//
		CheckAccess();
	}
	
	//--------------------------------------------------//
	private void CheckAccess() {
	//--------------------------------------------------//
		if(Input.GetJoystickNames().Length > 0) {
			gameObject.guiTexture.texture = _iconEnable;

		}
		else {
			gameObject.guiTexture.texture = _iconDisable;
		}
	}
}
