/*
 * Draws six axis labels, X through RZ, in a column a tenth of the screen width from the left,
 * sized by screen fractions so the layout scales with resolution.
 */
using UnityEngine;

public class ChooseGUI : MonoBehaviour {
	
	public GUISkin _guiSkin;
	
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnGUI() {

		int width = Screen.width;
		int height = Screen.height;
		
		float y = 0.115f;
		
		GUI.skin = _guiSkin;
		
		// Rows step down by y (0.115 of height) starting at 1.5 rows; on a 600-pixel screen the X
		// label sits at 103.5 with height 69.
		GUI.Label( new Rect(width * 0.1f, height * y * 1.5f, width * 0.125f, height * y), "X" );
		GUI.Label( new Rect(width * 0.1f, height * y * 2.5f, width * 0.125f, height * y), "Y" );
		GUI.Label( new Rect(width * 0.1f, height * y * 3.5f, width * 0.125f, height * y), "Z" );
		GUI.Label( new Rect(width * 0.1f, height * y * 4.5f, width * 0.125f, height * y), "RX" );
		GUI.Label( new Rect(width * 0.1f, height * y * 5.5f, width * 0.125f, height * y), "RY" );
		GUI.Label( new Rect(width * 0.1f, height * y * 6.5f, width * 0.125f, height * y), "RZ" );
	}
}
