/*
 * Returns to the Option scene when its button is clicked.
 */
using UnityEngine;

public class BtnCancel : MonoBehaviour {
	
	void OnButtonClick(){
		Application.LoadLevel("Option");
	}
}
