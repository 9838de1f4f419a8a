/*
 * On start, restores the zoom mode saved by BtnZoom onto the main camera. Saved values 0 to 2 pick
 * ZOOM_1 to ZOOM_3, a missing key reads as 0, and any other value keeps the camera's current mode.
 */
using UnityEngine;

public class CameraZoomInit : MonoBehaviour {
	// Use this for initialization
	void Start () {
		CameraTrace camera = GameObject.Find ("Main Camera").GetComponent(typeof(CameraTrace)) as CameraTrace;
		int zoom = (int)PlayerPrefs.GetInt("Zoom");
		
		switch(zoom) {
		case 0:
			camera._mode = CameraTrace.MODE.ZOOM_1;
			break;
		case 1:
			camera._mode = CameraTrace.MODE.ZOOM_2;
			break;
		case 2:
			camera._mode = CameraTrace.MODE.ZOOM_3;
			break;
		default:
			break;
		}
	}
}
