/*
 * A trigger that tells the linked Tutorial16Ring when a Player enters it, along with which
 * checkpoint it is.
 */
using UnityEngine;

public class Tutorial16CheckPoint : MonoBehaviour
{
	public GameObject _ringObj;
	public Tutorial16Ring.CHECK_POINT _point;
	private Tutorial16Ring _ring;

	// Use this for initialization
	void Start () 
	{
		_ring = _ringObj.GetComponent(typeof( Tutorial16Ring )) as Tutorial16Ring;
	}
	
	private void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.tag == "Player" ){
			_ring.OnEnterCheckPoint( _point );
		}
	}
}
