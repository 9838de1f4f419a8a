/*
 * Passes collisions from objects tagged Player to the Tutorial16BoundCenter that is looked up on
 * the linked object at start.
 */
using UnityEngine;

public class Tutorial16Bounder : MonoBehaviour
{
	public GameObject _boundCenter;
	private Tutorial16BoundCenter _center;

	// Use this for initialization
	void Start () 
	{
		_center = _boundCenter.GetComponent(typeof( Tutorial16BoundCenter )) as Tutorial16BoundCenter;
	}
	
	private void OnCollisionEnter( UnityEngine.Collision info )
	{
		if( info.gameObject.tag == "Player" ){
			_center.OnBounderCollision( info );
		}
	}
}
