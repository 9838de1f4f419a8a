/*
 * Destroys its own GameObject once the attached particle system has finished, or once its position
 * leaves the main camera's view by more than a margin.
 */
using UnityEngine;

public class ParticleAutoDelete : MonoBehaviour
{
	Camera	_camera;
	float 	_negativeMargin;
	float 	_positiveMargin;
	float	_margin = 0.1f;
	// Use this for initialization
	void Start () {
		_camera = Camera.main;
		_negativeMargin = 0f-_margin;
		_positiveMargin = 1f+_margin;	
	}
	
	// Update is called once per frame
	void Update () {
		if( particleSystem.IsAlive() == false ) {
			GameObject.DestroyObject( gameObject );
			return;
		}
		if( IsOutOfScreen() == true ) {
			GameObject.DestroyObject( gameObject );
			return;
		}
	}

	/// <summary>
	/// Viewport coordinates run from 0 to 1 across the screen, so with _margin 0.1 the object
	/// counts as off-screen at x or y &lt;= -0.1 or &gt;= 1.1.
	/// </summary>
	bool IsOutOfScreen() {
		Vector3 checkViewPos = _camera.WorldToViewportPoint( transform.position );
		checkViewPos.z = transform.position.z;

		if( checkViewPos.x <= _negativeMargin || checkViewPos.x >= _positiveMargin ||
		    checkViewPos.y <= _negativeMargin || checkViewPos.y >= _positiveMargin ) {
			return true;
		}
		return false;
	}
}
