/*
 * Feeds a wind along z that drifts at random into the InputHeli on the same object, resending it
 * every frame.
 */
using UnityEngine;

public class Tutorial03Wind : MonoBehaviour
{
	public float _minPower = -50.0f;
	public float _maxPower = 50.0f;
	
	public float _transRate = 0.1f;
	
	private Vector3 _wind;
	private InputHeli _inputHeli;

	// Use this for initialization
	void Start ()
	{
		_wind = new Vector3( 0.0f , 0.0f , Random.Range(_minPower,_maxPower) );
		_inputHeli = gameObject.GetComponent(typeof( InputHeli )) as InputHeli;
		_inputHeli.SetWind( _wind );
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This blends the old value toward a fresh random sample; with rate 0.1, old 20 and sample
		// -30 give 18 - 3 = 15.
		float z = _wind.z * ( 1.0f - _transRate ) + Random.Range( _minPower , _maxPower ) * _transRate;
		_wind.z = z;
		
		_inputHeli.SetWind( _wind );
	}
}
