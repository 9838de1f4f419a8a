/*
 * Shows the name texture for the control chosen under MappingSelect, using the Japanese set when
 * the system language is Japanese; selections 0 to 3 map to aileron, elevator, rudder and
 * throttle.
 */
using UnityEngine;

public class ChooseText : MonoBehaviour {
	
	public Texture _aileron;
	public Texture _elevator;
	public Texture _rudder;
	public Texture _throttle;

	public Texture _aileronJpn;
	public Texture _elevatorJpn;
	public Texture _rudderJpn;
	public Texture _throttleJpn;
	
	void Start () {
		
		int select = PlayerPrefs.GetInt("MappingSelect");
		if( Application.systemLanguage == SystemLanguage.Japanese ) {
			
			// Values outside 0 to 3 match no case, so the texture is left as it was.
			switch(select){ 
			case 0: gameObject.guiTexture.texture = _aileronJpn; break;
			case 1: gameObject.guiTexture.texture = _elevatorJpn; break;
			case 2: gameObject.guiTexture.texture = _rudderJpn; break;
			case 3: gameObject.guiTexture.texture = _throttleJpn; break;
			}
			
		}
		else {
			
			switch(select){ 
			case 0: gameObject.guiTexture.texture = _aileron; break;
			case 1: gameObject.guiTexture.texture = _elevator; break;
			case 2: gameObject.guiTexture.texture = _rudder; break;
			case 3: gameObject.guiTexture.texture = _throttle; break;
			}
		}
	}
}
