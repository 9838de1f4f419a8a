/*
 * On first contact with a Player, pushes it toward the fixed point (0, 10, 0) wherever the wall
 * is; a player at (8, 10, 0) is pushed along (-1, 0, 0). _reflect blocks OnCollisionStay from
 * repeating the push until the player exits.
 */
using UnityEngine;

public class ReflectionWall : MonoBehaviour {
	public Vector3 _direction;

	bool _reflect = false;
	
	void OnCollisionEnter( Collision info )
	{
		if( info.gameObject.tag == "Player" )
		{
			InputHeli h = info.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
			
			Vector3 center = new Vector3( 0, 10, 0 );
			Vector3 forward = center - h.transform.position;
			forward.Normalize();
			h.Refrection( forward );
			
			_reflect = true;
		}
	}
	
	void OnCollisionStay( Collision info )
	{
		if( !_reflect )
		{
			if( info.gameObject.tag == "Player" )
			{
				InputHeli h = info.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
				Vector3 center = new Vector3( 0, 10, 0 );
				Vector3 forward = center - h.transform.position;
				forward.Normalize();
				h.Refrection( forward );
				
				_reflect = true;
			}
		}
	}
	
	void OnCollisionExit( Collision info )
	{
		if( info.gameObject.tag == "Player" )
		{
			_reflect = false;
		}
	}
	
}
