/*
 * Ceiling bounce that runs on every contact frame with a Player. It records the lowest vertical
 * velocity seen in _maxSpeed, and bounces the player downward whenever its up.y is at least
 * sin(-45°), about -0.707.
 */
using UnityEngine;

public class ReflectionCeil : MonoBehaviour {
	bool _reflect = false;
	public float _maxSpeed;

	void OnCollisionEnter( Collision info )
	{
		if( info.gameObject.tag == "Player" )
		{
			InputHeli h = info.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
			if(h.GetVelocity().y < _maxSpeed)
			{
				_maxSpeed = h.GetVelocity().y;
				Debug.Log( string.Format("speed : {0}", _maxSpeed) );
			}
			
			if( info.gameObject.transform.up.y >= Mathf.Sin( -45 * Mathf.Deg2Rad ) )
			{
				h.Refrection( Vector3.down );
				_reflect = true;
			}
		}
	}

	void OnCollisionStay( Collision info )
	{
		OnCollisionEnter( info );
	}
}
