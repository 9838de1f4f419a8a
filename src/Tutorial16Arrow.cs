/*
 * Bobs this object along its local z from its starting local position, out and back once per
 * cycle.
 */
using UnityEngine;

public class Tutorial16Arrow : MonoBehaviour
{
	public float _move = 0.5f;
	public float _cycle = 1.0f;
	
	private Vector3 _basePos;
	private float _time;
	
	// Use this for initialization
	void Start ()
	{
		_basePos = gameObject.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update ()
	{
		_time += Time.deltaTime;
		if( _time >= _cycle ){
			_time -= _cycle;
		}
		
		// The sine covers half a turn per cycle, so the offset is 0 at the cycle edges and _move
		// at the midpoint.
		float z = Mathf.Abs( Mathf.Sin(_time/_cycle*Mathf.PI) ) * _move;

		Vector3 pos = new Vector3( _basePos.x , _basePos.y , _basePos.z );
		pos.z += z;
		
		gameObject.transform.localPosition = pos;
	}
}
