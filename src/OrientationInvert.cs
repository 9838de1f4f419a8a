/*
 * Survives scene loads and, on devices KindleFire reports, maps each landscape device orientation
 * to the opposite screen orientation every frame.
 */
using UnityEngine;

public class OrientationInvert : MonoBehaviour {
	
	void Start () {
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Update () {
		if (KindleFire.IsKindleFire()) {
			// The inequality checks mean the screen orientation is assigned only when it would
			// change.
			if ((Input.deviceOrientation == DeviceOrientation.LandscapeLeft)  && (Screen.orientation != ScreenOrientation.LandscapeRight)) {
				Screen.orientation = ScreenOrientation.LandscapeRight;
			}
			else if ((Input.deviceOrientation == DeviceOrientation.LandscapeRight) && (Screen.orientation != ScreenOrientation.LandscapeLeft)) {
				Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
		}
	}
}
