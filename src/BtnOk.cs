/*
 * Saves the calibration held by the CalibrationGUI on _GUIInput, then returns to the Option scene.
 */
using UnityEngine;

public class BtnOk : MonoBehaviour {

	public GameObject _GUIInput;

	void OnButtonClick(){
		CalibrationGUI gui = _GUIInput.GetComponent(typeof(CalibrationGUI)) as CalibrationGUI;
		gui.saveCalibration();
		Application.LoadLevel("Option");
	}
}
