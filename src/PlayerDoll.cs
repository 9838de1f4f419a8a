/*
 * Mirrors the object's starting x position across zero when the CameraReverse pref equals 1.
 */
using UnityEngine;

public class PlayerDoll : MonoBehaviour
{
	void Start () {
		int _cameraReverse = PlayerPrefs.GetInt("CameraReverse");
		if( _cameraReverse == 1){
			Vector3 pos = this.gameObject.transform.position;
			pos.x *= -1;
			this.gameObject.transform.position = pos;	
		}
	}

	void Update () {
	
	}
}
