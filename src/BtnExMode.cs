/*
 * Button that, when clicked, turns the extra mode on or off through the InputConverter on the
 * referenced object, using the value set in the Inspector.
 */
using UnityEngine;

public class BtnExMode : MonoBehaviour {
	
	public GameObject _input;
	public bool _exModeValue;
	
	/// <summary>
	/// Fetched in Start, so a click before Start would find it null.
	/// </summary>
	private InputConverter _inputConv;
	
	//--------------------------------------------------//
	void Start () {	
	//--------------------------------------------------//
		_inputConv = _input.GetComponent<InputConverter>();
	}
	
	//--------------------------------------------------//
	void Update () {		
	//--------------------------------------------------//
	}
	
	//--------------------------------------------------//
	private void OnButtonClick() {
	//--------------------------------------------------//
		_inputConv.SetExMode(_exModeValue);
	}
}
