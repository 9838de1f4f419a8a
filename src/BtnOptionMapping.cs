/*
 * OnButtonClick switches straight to the scene named "Mapping".
 */
using UnityEngine;

public class BtnOptionMapping : MonoBehaviour {
	
	void OnButtonClick ( ) {
		Application.LoadLevel( "Mapping" );
	}	
}
