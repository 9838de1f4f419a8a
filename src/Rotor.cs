/*
 * Spins a rotor from the helicopter's throttle. Update derives a target speed, eases _rotSpeed
 * toward it, rotates the transform, and activates one of _models according to speed. InputHeli
 * reads GetRotSpeed for its audio.
 */
using UnityEngine;

public class Rotor : MonoBehaviour
{
	public GameObject _inputHeliObj;
	public Vector3 _axis;
	public GameObject[] _models;
	public float _speedRatio;
	public float _brake;		//ブレーキ率
	
	const float SPEED_UP_RATIO = 0.05f;
	
	float _rotSpeed;
	
	int _modelNo;
	
	InputHeli _inputHeli;
	
	void Start()
	{
		_inputHeli = _inputHeliObj.GetComponent<InputHeli>();
	}
	
	// Update is called once per frame
	void Update () {
		if( _inputHeli == null)
			return;
		
		float thr = _inputHeli.GetThrottle();
		float speed;
		if(_inputHeli.Is3DMode())
		{
			// In 3D mode the target never falls below 70% of the ratio and ignores the throttle's
			// sign; otherwise it follows the signed throttle. The random term adds jitter in the
			// range -0.05 to 0.05.
			speed = (Mathf.Abs(thr) * 0.3f + 0.7f) * (_speedRatio + (Random.Range( 0,1f ) * 0.1f - SPEED_UP_RATIO));
		}
		else
		{
			speed = thr * (_speedRatio + (Random.Range( 0, 1f ) * 0.1f - SPEED_UP_RATIO));
		}
		
		// Spin-up keeps 95% of the current speed and adds 5% of the target, while slowing blends
		// toward the target at the _brake rate.
		if( Mathf.Abs( speed ) > Mathf.Abs( _rotSpeed ) )
			_rotSpeed =  _rotSpeed * 0.95f + speed * SPEED_UP_RATIO;
		else
			_rotSpeed =  _rotSpeed * (1.0f - _brake) + speed * _brake;
		
		this.gameObject.transform.RotateAroundLocal( _axis, _rotSpeed * Mathf.PI * 2 );

		// オブジェクトの状態を切り替える。
		int modelNo = (int)Mathf.Abs( _rotSpeed * _models.Length );
		if( modelNo >= _models.Length )
			modelNo = _models.Length - 1;
		
		if( _modelNo != modelNo )
		{
			_models[_modelNo].SetActive( false );
			_models[modelNo].SetActive( true );
			_modelNo = modelNo;
		}
	}
	
	public float GetRotSpeed()
	{
		return _rotSpeed;
	}
}
