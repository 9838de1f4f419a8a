/*
 * At start, shows _imageJpn instead when the system is Japanese and one is set.
 */
using UnityEngine;

public class TexLocalize : MonoBehaviour {
	
	public Texture _imageJpn;
	
	void Start () {
		
		if( Application.systemLanguage == SystemLanguage.Japanese && _imageJpn ) {
			gameObject.guiTexture.texture = _imageJpn;
		}
	}
}
