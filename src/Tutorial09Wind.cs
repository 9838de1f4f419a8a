/*
 * Feeds InputHeli a sideways wind that starts at a random value in [_minPower, _maxPower]. Each
 * frame the wind moves _transRate of the way toward a fresh random value.
 */
using UnityEngine;

public class Tutorial09Wind : MonoBehaviour
{
	private Vector3		_wind;
	private InputHeli	_inputHeli;
	public float		_minPower = -1.0f;
	public float		_maxPower = 1.0f;
	public float		_transRate = 0.1f;

	void Start () {
		_wind = new Vector3(Random.Range(_minPower, _maxPower), 0.0f, 0.0f);
		_inputHeli = this.gameObject.GetComponent(typeof(InputHeli)) as InputHeli;
		_inputHeli.SetWind(_wind);
	}

	void Update () {
		float x = _wind.x * (1.0f - _transRate) + Random.Range(_minPower, _maxPower) * _transRate;
		_wind.x = x;

		_inputHeli.SetWind(_wind);
	}
}
