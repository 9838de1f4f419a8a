/*
 * Keeps its own Joypad, which loads saved data and resets calibration at start, updates
 * calibration every frame, and saves it when saveCalibration is called.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CalibrationGUI : MonoBehaviour {
	
	public GUISkin _guiSkin;
	private Joypad _joypad = new Joypad();
	
	
	void Start () {
		
		_joypad.load();
		_joypad.resetCalibration();
	}
	
	void Update () {
		
		_joypad.updateCalibration();
	}
	
	void OnGUI() {

		int width = Screen.width;
		int height = Screen.height;
		
		float y = 0.115f;
		
		GUI.skin = _guiSkin;
	}
	
	public void saveCalibration() {
		_joypad.saveCalibration();
	}
}
