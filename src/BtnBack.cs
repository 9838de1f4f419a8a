/*
 * Clicking this button leaves the current scene and loads the scene named Title.
 */
using UnityEngine;

public class BtnBack : MonoBehaviour {
	
	//--------------------------------------------------//
	private void OnButtonClick() {
	//--------------------------------------------------//
		Application.LoadLevel("Title");
	}
}
