/*
 * OnButtonClick switches straight to the scene named "Calibration".
 */
using UnityEngine;

public class BtnOptionCalibration : MonoBehaviour {

	void OnButtonClick ( ) {
		Application.LoadLevel( "Calibration" );
	}	
}
