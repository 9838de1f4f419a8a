/*
 * Reset button that remembers where the helicopter stood when SetHeli was called. When clicked, it
 * puts the helicopter back there at rest and returns the levers to their starting state. With no
 * helicopter set, it reloads the current scene instead.
 */
using UnityEngine;

public class BtnReset : MonoBehaviour {
	
	/// <summary>
	/// Set in Start, so Instance stays null until this component has started.
	/// </summary>
	private static BtnReset s_instance;
	
	private InputHeli _heli;
	private Vector3 _pos;
	private Quaternion _rot;
	
	public static BtnReset Instance
	{
		get { return s_instance; }
	}
	
	//--------------------------------------------------//
	void Start () {		
	//--------------------------------------------------//
		s_instance = this;
	}
	
	//--------------------------------------------------//
	public void SetHeli(InputHeli heli) {
	//--------------------------------------------------//
		_heli = heli;
		// A null heli clears the target but leaves the previously captured pose in place.
		if(_heli != null) {
			_pos = heli.transform.position;
			_rot = heli.transform.rotation;
		}
	}
	
	//--------------------------------------------------//
	private void OnButtonClick() {
	//--------------------------------------------------//
		if(_heli != null) {
			_heli.transform.position = _pos;
			_heli.transform.rotation = _rot;
			_heli.rigidbody.Sleep();
			_heli.ResetVelocity();
			InputConverter.Instance.InitLever();
		}
		else {
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
}
