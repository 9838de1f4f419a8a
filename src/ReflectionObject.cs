/*
 * Obstacle bounce for a Player. Side contacts push it out along the direction from this object's
 * centre to the player. Contacts from above, where the direction's y is at least sin 50° (about
 * 0.766), bounce it straight up only if it is tilted 45° or more.
 */
using UnityEngine;

public class ReflectionObject : MonoBehaviour {
	bool _reflect = false;

	void OnCollisionEnter( Collision info )
	{
		if( info.gameObject.tag == "Player" )
		{
			InputHeli h = info.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
			
			Vector3 forward = info.gameObject.transform.position - this.gameObject.transform.position;
			//顧客側で正規化されるはずだが念のため正規化。
			forward.Normalize();
			
			// 横からぶつかったときは跳ね返る。
			if(forward.y < Mathf.Sin( 50 * Mathf.Deg2Rad ) )
			{
				// The side case covers anything below about 50° of elevation, including hits from
				// below, and it does not set _reflect.
				h.Refrection( forward );
			}
			
			// 上からぶつかったときは上へ跳ね返す。
			else if( info.gameObject.transform.up.y <= Mathf.Sin( 45 * Mathf.Deg2Rad ) )
			{
				h.Refrection(Vector3.up);
				// Only the upward bounce sets _reflect, which blocks repeated top bounces from
				// OnCollisionStay until exit.
				_reflect = true;
			}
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
				
				// Stay repeats only the top case; side pushes happen only on Enter.
				if( forward.y >= Mathf.Sin( 50 * Mathf.Deg2Rad ))
				{
					if( info.gameObject.transform.up.y <= Mathf.Sin( 45 * Mathf.Deg2Rad ) )
					{
						h.Refrection(Vector3.up);
						_reflect = true;
					}
				}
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
