/*
 * On first contact with a Player, pushes it along the normalized direction from this object's
 * centre to the player. _reflect stops OnCollisionStay from repeating the push until the player
 * exits, so each contact bounces the player at most once.
 */
using UnityEngine;

public class ReflectionAll : MonoBehaviour {
	bool _reflect = false;

	void OnCollisionEnter( Collision info )
	{
		if( info.gameObject.tag == "Player" )
		{
			InputHeli h = info.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
			
			Vector3 forward = info.gameObject.transform.position - this.gameObject.transform.position;
			//顧客側で正規化されるはずだが念のため正規化。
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
				
				Vector3 forward = info.gameObject.transform.position - this.gameObject.transform.position;
				//顧客側で正規化されるはずだが念のため正規化。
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
