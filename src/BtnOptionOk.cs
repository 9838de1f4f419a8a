/*
 * OnButtonClick saves OptionGUI's mode as InputMode and its explosion flag as BombEnable (1 or 0),
 * clears TempModeJoypad, and returns to Title.
 */
using UnityEngine;

public class BtnOptionOk : MonoBehaviour {

	public GameObject _OptionGUI;

	void OnButtonClick ( ) {
		OptionGUI com = _OptionGUI.GetComponent( typeof( OptionGUI ) ) as OptionGUI;
		PlayerPrefs.SetInt( "InputMode", com.getMode());
		PlayerPrefs.SetInt( "BombEnable", com.getExplosion());

		// 隠しモード用
		PlayerPrefs.SetInt( "TempModeJoypad", 0);

		Application.LoadLevel( "Title" );
	}	
}
