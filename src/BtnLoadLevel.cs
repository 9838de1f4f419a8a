/*
 * OnButtonClick loads the _level scene, either through a spawned fade-out prefab whose Fade2
 * component is given the scene name, or directly when no prefab is set.
 */
using UnityEngine;

public class BtnLoadLevel : MonoBehaviour {

	public string _level;
	public GameObject _fadeout;
	
	void OnButtonClick ( ) {
		if ( _fadeout ) {
			GameObject screenOb = Instantiate( _fadeout ) as GameObject;
			Fade2 fadeScript = screenOb.GetComponent<Fade2>();
			fadeScript._loadLevel = _level;
		} else {
			Application.LoadLevel( _level );				
		}
	}	
}
