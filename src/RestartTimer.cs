/*
 * Reloads the current scene once _secound seconds have passed since Start.
 */
using UnityEngine;

public class RestartTimer : MonoBehaviour
{
	public float	_secound;
	float	_start;

	void Start() {
		_start = Time.time;
	}
	
	void Update() {
		if( Time.time-_start >= _secound ) {
			Application.LoadLevel( Application.loadedLevelName );
		}
	}
}
