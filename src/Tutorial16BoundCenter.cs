/*
 * Wobbles _model after a bounder reports a Player hit: OnBounderCollision picks a tilt axis and
 * restarts the timer, then Update swings the model until the period ends and restores its start
 * rotation.
 */
using UnityEngine;

public class Tutorial16BoundCenter : MonoBehaviour
{
	public float _period = 0.25f;
	public float _rot = 5.0f;
	
	public GameObject _model;
	
	private Quaternion _rotBase;
	private Vector3 _axis;
	private float _time;
	private bool _bound = false;

	// Use this for initialization
	void Start ()
	{
		_rotBase = _model.transform.rotation;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( _bound ){
			_time += Time.deltaTime;
			if( _time >= _period ){
				_bound = false;
				_model.transform.rotation = _rotBase;
			}else{
				float rate = _time / _period;
				// Ten half-waves fade linearly to zero; for example, at rate 0.05 the sine is 1,
				// scaled by 0.95.
				float move = Mathf.Sin( rate*Mathf.PI*10 ) * (1.0f-rate);
				float angle = _rot*move;
				Quaternion rot = _rotBase * Quaternion.AngleAxis( angle , _axis );
				_model.transform.rotation = rot;
			}
		}
	}
	
	public void OnBounderCollision( UnityEngine.Collision info )
	{
		Vector3 vec = info.transform.position - gameObject.transform.position;
		vec.Normalize();
		vec = gameObject.transform.rotation * vec;
		
		Vector3 axisY = new Vector3( 0.0f , 0.0f , vec.z );
		axisY.Normalize();
		// The axis is perpendicular to both the contact direction and its z-only part.
		_axis = Vector3.Cross( axisY , vec );
		
		_time = 0.0f;
		_bound = true;
	}
}
