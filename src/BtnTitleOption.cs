/*
 * Loads the "Option" scene when the button is clicked.
 */
using UnityEngine;

public class BtnTitleOption : MonoBehaviour {

	void OnButtonClick() {
		Application.LoadLevel("Option");
	}
}
