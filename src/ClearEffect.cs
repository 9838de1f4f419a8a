/*
 * Stores 1 under the key named by the CurrentTutorial pref, then loads SelectTutorial five seconds
 * later.
 */
using UnityEngine;

public class ClearEffect : MonoBehaviour
{
	private float _startTime;

	void Start () {
		_startTime = Time.time;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("CurrentTutorial"), 1);
	}

	void Update () {
		if(Time.time - _startTime >= 5.0f){
			Application.LoadLevel("SelectTutorial");
		}
	}
}
