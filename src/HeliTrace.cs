/*
 * Keeps this object just ahead of the object tagged Player. Each frame it copies that object's
 * rotation and places itself one unit along the object's forward axis and 0.1 along its up axis.
 */
using UnityEngine;

public class HeliTrace : MonoBehaviour {
	
	private GameObject _heli;
	
	//--------------------------------------------------//
	void Start () {
	//--------------------------------------------------//
		_heli = GameObject.FindWithTag("Player");
	}
	
	//--------------------------------------------------//
	void Update () {
	//--------------------------------------------------//
		if(_heli) {
			gameObject.transform.position = _heli.transform.position;
			
			gameObject.transform.rotation = _heli.transform.rotation;
			Vector3 pos = gameObject.transform.position;
			pos += gameObject.transform.forward;
			pos += gameObject.transform.up * 0.1f;
			
			gameObject.transform.localPosition = pos;
		}
		else {
			// Until a Player object is found, the search is repeated every frame.
			_heli = GameObject.FindWithTag("Player");
		}
	}
}
