/*
 * Click stores _select as the MappingSelect pref, then loads the Choose scene.
 */
using UnityEngine;

public class BtnMappingChoose : MonoBehaviour {
	public int _select;

	void OnButtonClick()
	{
		PlayerPrefs.SetInt("MappingSelect", _select);
		
		// load mapping menu
		Application.LoadLevel("Choose");
	}
}
