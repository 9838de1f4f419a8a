/*
 * OnButtonClick returns to "Title" without saving InputMode, and clears the TempModeJoypad flag
 * that OptionGUI sets.
 */
using UnityEngine;

public class BtnOptionCancel : MonoBehaviour {
	
	void OnButtonClick ( ) {
		Application.LoadLevel( "Title" );

		// 隠しモード用
		PlayerPrefs.SetInt( "TempModeJoypad", 0);
	}	
}
