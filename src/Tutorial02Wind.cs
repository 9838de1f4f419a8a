/*
 * Turns this object about its local up axis at a steady speed, and flips direction each time a
 * random interval between the min and max times runs out.
 */
using UnityEngine;

public class Tutorial02Wind : MonoBehaviour
{
	public float _rotMinTime = 1.0f;
	public float _rotMaxTime = 3.0f;
	public float _rotSpeed = 1.0f;
	
	private bool _rotRight;
	
	private float _rotTime;
	private float _startTime;
	
	// Use this for initialization
	void Start ()
	{
		_startTime = Time.time;
		_rotTime = Random.Range( _rotMinTime , _rotMaxTime );
	}
	
	// Update is called once per frame
	void Update ()
	{
		float deltaTime = Time.time - _startTime;
		if( deltaTime >= _rotTime ){
			_rotRight = !_rotRight;
			_startTime = Time.time;
			_rotTime = Random.Range( _rotMinTime , _rotMaxTime );
		}
		
		// The angle is in degrees per second, signed by direction; _rotRight starts false, so the
		// first turn is negative.
		float angle = _rotSpeed * ( _rotRight ? 1 : -1 ) * Time.deltaTime;
		gameObject.transform.Rotate(Vector3.up , angle);
	}
}
