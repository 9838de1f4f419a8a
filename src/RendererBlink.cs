using UnityEngine;

public class RendererBlink : MonoBehaviour
{
	public float _onTime = 1.0f;
	public float _offTime = 0.2f;
	private float _startTime;
	private bool _on = true;

	// Use this for initialization
	void Start () 
	{
		_startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{
		float deltaTime = Time.time - _startTime;
		float needTime = _on ? _onTime : _offTime;
		// Each phase is timed from its own start, so on lasts _onTime and off lasts _offTime.
		if( deltaTime >= needTime ){
			_on = !_on;
			_startTime = Time.time;
			gameObject.renderer.enabled = _on;
		}
	}
}
