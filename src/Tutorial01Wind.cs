/*
 * Feeds InputHeli a vertical wind that starts at a random value in the power range and each frame
 * drifts toward a new random draw.
 */
using UnityEngine;

public class Tutorial01Wind : MonoBehaviour {
	public float		_minPower = -50.0f;
	public float		_maxPower = 50.0f;
	public float		_transRate = 0.1f;

	private Vector3		_wind;
	private InputHeli	_inputHeli;

	// Use this for initialization
	void Start () {
		_wind = new Vector3(0, Random.Range(_minPower, _maxPower), 0);
		_inputHeli = this.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
		_inputHeli.SetWind(_wind);
	}
	
	// Update is called once per frame
	void Update () {
		// A weighted blend that stays within range, e.g. rate 0.1, wind 20 and draw -50 give 18 -
		// 5 = 13.
		float y = _wind.y * (1.0f - _transRate) + Random.Range(_minPower, _maxPower) * _transRate;
		_wind.y = y;
		_inputHeli.SetWind(_wind);
		
	}
}
