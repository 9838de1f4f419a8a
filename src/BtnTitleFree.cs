/*
 * Loads the "Main" scene when the button is clicked.
 */
using UnityEngine;

public class BtnTitleFree : MonoBehaviour {

	void OnButtonClick() {
		Application.LoadLevel("Main");
	}
}
