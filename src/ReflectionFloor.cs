/*
 * Floor bounce that runs on every contact frame with a Player. It logs each new lowest vertical
 * speed, and bounces the player upward only when its up.y is at most sin 45°, about 0.707, so a
 * level craft rests without bouncing.
 */
using UnityEngine;

public class ReflectionFloor : MonoBehaviour {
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

			if( info.gameObject.transform.up.y <= Mathf.Sin( 45 * Mathf.Deg2Rad ) )
			{
				Debug.Log( string.Format("bound Rotor : {0}", h.GetVelocity().y) );
				h.Refrection( Vector3.up );
			}
		}
	}

	void OnCollisionStay( Collision info )
	{
		OnCollisionEnter( info );
	}
}
