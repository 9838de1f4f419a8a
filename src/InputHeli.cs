/*
 * Flies a helicopter rigidbody on each physics step, driven by an InputConverter that Start finds
 * by the Input tag. Stick values become body torques, and two levelling passes push pitch and roll
 * back toward level. Thrust along the body's up axis, plus wind, is then added, and the rotor
 * sound follows the rotor's speed or the throttle. Start must find the converter and push the
 * disable flags and ex mode into it; without a converter, FixedUpdate only mutes the audio.
 * Collision scripts call Refrection to bounce the craft or, when _bombEnable is set, to deactivate
 * it.
 */
using UnityEngine;

public class InputHeli : MonoBehaviour
{
	/// <summary>
	/// Shared multiplier for the steering torque scale and for thrust, including the wind.
	/// </summary>
	const float ROT_RATIO = 5.0f;
	
	public float _aileron = 50;		//回転感度aileron＝帆翼（ヨコ補正）
	public float _elevator = 50;	//回転感度elevator=水平尾翼（タテ補正）
	public float _rudder = 150;		//回転感度rudder=方向舵 （回転補正）
	public float _throttle = 150;	//重力に抗する力(ホバリング能力)

	public float _gravity = 100;	//重力加速度
	public float _airFriction = 0.05f;	//空気抵抗
	
	public float _stableX = 5.0f;	//左右の安定性
	public float _stableZ = 5.0f;	//前後の安定性
	
	public bool		_noAileron = false;		//コントロールを効かなくする
	public bool		_noElevator = false;
	public bool		_noRudder = false;
	public bool		_noThrottle = false;
	public bool		_noXMove = false;

	public InputConverter.EX_MODE_TYPE _exMode = InputConverter.EX_MODE_TYPE.EX_NO;

	public bool _bombEnable = false;
	public bool _lossyRudder = false;
	public bool _alwaysStable = false;
	
	/// <summary>
	/// Five-point throttle response curves, one for pad and one for joystick, sampled at stick 0,
	/// 0.25, 0.5, 0.75 and 1; GetThrottle interpolates linearly between neighbouring points.
	/// </summary>
	public float[] _thrCurvePad = { 0, 0.25f, 0.5f, 0.75f, 1 };
	public float[] _thrCurveJoy = { 0, 0.25f, 0.5f, 0.75f, 1 };
	
	public float _rotRatio = 1.0f;
	public GameObject _prefabParticleShock;
	public GameObject _prefabParticleBomb;
	public float _forceStable = 0;
	public GameObject _objRotor;
	
	InputConverter _input;
	Vector3 _velocity = new Vector3(0, 0, 0);
	Vector3 _wind = new Vector3(0, 0, 0);
	Rotor _rotor;
	
	void Start()
	{
		if(BtnReset.Instance != null)
			BtnReset.Instance.SetHeli(this);

		GameObject go = GameObject.FindWithTag("Input");
		
		if (go)
		{
			_input = go.GetComponent(typeof(InputConverter)) as InputConverter;
		}
		
		if (_objRotor)
		{
			_rotor = _objRotor.GetComponent<Rotor>();
		}
		
		// pad setting
		if (_input) 
		{
			if(_noAileron)  _input.SetNoAileron();
			if(_noElevator) _input.SetNoElevator();
			if(_noRudder)   _input.SetNoRudder();
			if(_noThrottle) _input.SetNoThrottle();
			if(_noXMove)    _input.SetNoXMove();
		
			_input.SetExModeType(_exMode);
		}
	}

	void FixedUpdate()
	{
		// The step length is fixed at 0.02 s, and it scales every torque and force below.
		float dt = 0.02f;		//20ms
		
		// Without a converter there is no input to act on, so the sound is silenced and no physics
		// is applied.
		if (!_input)
		{
			this.gameObject.audio.volume = 0;
			return;
		}
		
		// throttle ここから --------
		float throttle = GetThrottle();

		// Steering authority uses the raw throttle: below 0.06 it is squared (0.05 gives 0.0025),
		// so a near-idle rotor barely steers; at 0.06 and above, or in 3D mode, it is 1.
		float rotVelocity = Mathf.Abs(_input.GetThrottle());

		// slow velocity
		if ( rotVelocity < 0.06f )
		{
			rotVelocity *= rotVelocity;
		}
		else
		// normal rotvelocity
		{
			rotVelocity = 1.0f;
		}

		// joy no slow
		if( _input.Is3DMode() )
			rotVelocity = 1.0f;

		float rotAddRatio = _rotRatio * rotVelocity;
				
		// local
		float ratio = rotAddRatio * dt * ROT_RATIO;
		
		// ratio works out to _rotRatio * rotVelocity * 0.1. With lossy rudder, yaw goes about
		// world Y instead of body Y. Aileron is negated, so positive stick gives negative Z
		// torque.
		if( _lossyRudder )
		{
			rigidbody.AddTorque( 0, _input.GetRudder() * _rudder * ratio, 0, ForceMode.Acceleration);
			rigidbody.AddRelativeTorque( _input.GetElevator() * _elevator * ratio, 0, _input.GetAileron() * (-1) * _aileron * ratio, ForceMode.Acceleration);
		}
		else
		{
			rigidbody.AddRelativeTorque( _input.GetElevator() * _elevator * ratio, _input.GetRudder() * _rudder * ratio, _input.GetAileron() * (-1) * _aileron * ratio, ForceMode.Acceleration);
		}

		// 姿勢ここから ----------
		float stableZ;
		// Pitch levelling weakens as the elevator is deflected (half elevator halves it), unless
		// _alwaysStable holds it at 1.
		if( _alwaysStable )
		{
			stableZ = 1.0f;
		}
		else
		{
			stableZ = 1.0f - Mathf.Abs( _input.GetElevator() );
		}

		Vector3 i, u, f;

		f = this.transform.forward;
		// This pass is skipped when the nose is exactly level, because f.y is a divisor below.
		if( f.y != 0 )
		{
			i = this.transform.right;
			u = this.transform.up;

			// Beyond _forceStable degrees of tilt, where up.y falls below its cosine (30 degrees
			// gives 0.866), levelling is multiplied by 10; upside down outside 3D mode, it is
			// multiplied by 100.
			if( _forceStable != 0 && u.y < Mathf.Cos( _forceStable / 180 * Mathf.PI ) )
				stableZ = 10;

			//逆向き
			if( u.y < 0 && !Is3DMode() )
				stableZ = 100;

			// Horizontal vector perpendicular to the right axis (its dot product with i is zero);
			// dividing by f.y flips it when the nose drops below the horizon.
			Vector3 v = new Vector3( -i.z / f.y, 0, i.x / f.y );

			v.Normalize();

			// Angle of the up axis relative to v, scaled into a pitch torque; rotInv repeats the
			// calculation with v reversed.
			float rot = Mathf.Atan2( Vector3.Dot( v, u ), Vector3.Dot( v, f ) ) * _stableX * stableZ * dt * 5;

			v.x *= -1;
			v.z *= -1;

			float rotInv = Mathf.Atan2( Vector3.Dot( v, u ), Vector3.Dot( v, f ) ) * _stableX * stableZ * dt * 5;
			
			Quaternion rot_stg = this.transform.rotation;

			Quaternion rot1 = rot_stg * Quaternion.AngleAxis( rot, Vector3.right );
			Quaternion rot2 = rot_stg * Quaternion.AngleAxis( rotInv, Vector3.right );
			
			// Each candidate is tried as a rotation about local X, and whichever leaves the up
			// vector higher is applied as torque.
			float a,b;			
			a = (rot1 * Vector3.up).y;
			b = (rot2 * Vector3.up).y;
			if( a>b ) rigidbody.AddRelativeTorque( rot, 0, 0, ForceMode.Acceleration);
			else      rigidbody.AddRelativeTorque( rotInv, 0, 0, ForceMode.Acceleration);
		}
		
		// The roll pass mirrors the pitch pass with forward and right swapped: it is weakened by
		// the aileron, uses _stableZ as its gain, and is skipped when i.y is 0.
		float stableX;
		if( _alwaysStable )
		{
			stableX = 1.0f;
		}
		else
		{
			stableX = 1.0f - Mathf.Abs( _input.GetAileron() );
		}

		i = this.transform.right;

		//z安定化制御
		if( i.y != 0 )
		{
			u = this.transform.up;
			
			f = this.transform.forward;

			if( _forceStable != 0 && u.y < Mathf.Cos( _forceStable / 180 * Mathf.PI ) )
				stableX = 10;

			//逆向き
			if( u.y < 0 && !Is3DMode() )
				stableX = 100;
			
			Vector3 v = new Vector3( -f.z / i.y, 0, f.x / i.y );
			
			v.Normalize();
			
			// The extra minus sign flips this torque relative to the pitch pass.
			float rot = Mathf.Atan2( Vector3.Dot( v, u ), Vector3.Dot( v, i ) ) * _stableZ * -stableX * dt * 5;
			
			v.x *= -1;
			v.z *= -1;
			float rotInv = Mathf.Atan2( Vector3.Dot( v, u ), Vector3.Dot( v, i ) ) * _stableZ * -stableX * dt * 5;
			
			Quaternion rot_stg = this.transform.rotation;
			
			Quaternion rot1 = rot_stg * Quaternion.AngleAxis( rot, Vector3.forward );
			Quaternion rot2 = rot_stg * Quaternion.AngleAxis( rotInv, Vector3.forward );
			
			float a,b;
			a = (rot1 * Vector3.up).y;
			b = (rot2 * Vector3.up).y;
			if( a>b ) rigidbody.AddRelativeTorque( 0, 0, rot, ForceMode.Acceleration);
			else      rigidbody.AddRelativeTorque( 0, 0, rotInv, ForceMode.Acceleration);
		}
		
		// 姿勢ここまで ----------

		// throttle ----------
		Vector3 vec = this.transform.up;
		// Example: throttle 1 with _throttle 150 gives 150 * 0.02 * 5 = 15 along up per step; wind
		// is added first, so it is also multiplied by 5.
		vec *= (throttle * _throttle) * dt;
		vec += _wind;
		
		vec *= ROT_RATIO;
		rigidbody.AddForce( vec , ForceMode.Acceleration);
		
		// throttle ここまで --------
		
		// rotor audio ここから ----------
		float sound;
		if( _rotor )
			 sound = Mathf.Abs( _rotor.GetRotSpeed() );
		else
			sound = Mathf.Abs( throttle );
		
		// Pitch rises by 0.25 per unit of sound, up to 1.25, and volume is capped at 1; sound 0.4
		// gives pitch 1.1 and volume 0.4.
		float audioPitch = sound * 0.25f + 1.0f;
		this.gameObject.audio.pitch  = Mathf.Min( audioPitch, 1.25f );
		this.gameObject.audio.volume = Mathf.Min( sound, 1.0f );
		// rotor audio ここまで ----------
	}

	public void Refrection( Vector3 direction )
	{
		if( _bombEnable )
		{
			Instantiate( _prefabParticleBomb, this.gameObject.transform.position, Quaternion.identity );
			this.gameObject.SetActive(false);
		}
		else
		{
			float p = 5;
			// Outside bomb mode, the bounce is an instant velocity change of 5 along the given
			// direction.
			this.gameObject.rigidbody.AddForce( direction * p,  ForceMode.VelocityChange );
			Instantiate( _prefabParticleShock, this.gameObject.transform.position, Quaternion.identity );
			
			// 3Dモードでないときは機体を水平に戻す。
			if( !Is3DMode() )
			{
				// The nose keeps its heading but is flattened to the horizontal.
				Vector3 forward = this.gameObject.transform.forward;
				forward.y = 0.0f;
				forward.Normalize();
				this.gameObject.transform.forward = forward;
			}
		}
	}
	
	public void SetWind( Vector3 wind )
	{
		_wind.Set( wind.x, wind.y, wind.z );
	}

	//速度のgetter
	public Vector3 GetVelocity()
	{
		// 回転軸が(0 ,0, 0)のところでの速度を得る
		return this.gameObject.rigidbody.GetPointVelocity( Vector3.zero );
	}

	public void ResetVelocity()
	{
		// Clears linear velocity only; angular velocity is left unchanged.
		this.gameObject.rigidbody.velocity = Vector3.zero;
	}

	/// <summary>
	/// Without a converter, returns 0. Otherwise, for the stick's absolute value, picks one of four
	/// quarter bands, interpolates between that band's curve points, and restores the sign; with
	/// the default curve, -0.6 gives -0.6.
	/// </summary>
	public float GetThrottle()
	{
		// inputが無ければ0を返す。
		if( _input == null )
			return 0;

		float[] thrCurve;

		if( _input.IsJoy() )
		{
			thrCurve = _thrCurveJoy;
		}
		else
		{
			thrCurve = _thrCurvePad;
		}
		
		float value = _input.GetThrottle();
		float vabs = Mathf.Abs( value );
		float vsign = Mathf.Sign( value );
		
		float thrValue = 0.0f;
		if ( vabs <= 0.25f )
			thrValue = ((vabs * 4) * (thrCurve[1] - thrCurve[0]) + thrCurve[0]) * vsign;
		else if ( vabs <= 0.5f)
			thrValue = ((vabs - 0.25f) * 4 * (thrCurve[2] - thrCurve[1]) + thrCurve[1]) * vsign;
		else if ( vabs <= 0.75f)
			thrValue = ((vabs - 0.5f) * 4 * (thrCurve[3] - thrCurve[2]) + thrCurve[2]) * vsign;
		else
			thrValue = ((vabs - 0.75f) * 4 * (thrCurve[4] - thrCurve[3]) + thrCurve[3]) * vsign;
		
		return thrValue;
	}
	
	public bool Is3DMode()
	{
		// Without a converter, 3D mode reports false.
		if( _input )
		{
			return _input.Is3DMode();
		}
		else
		{
			return false;
		}
	}
}
