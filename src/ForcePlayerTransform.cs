/*
 * Once at start, finds an active object with the configured tag, overwrites whichever of its world
 * position, Euler rotation and local scale are enabled, then removes itself.
 */
using UnityEngine;

public class ForcePlayerTransform : MonoBehaviour
{
	public bool _positionEnable;
	public Vector3 _position;
	
	public bool _rotationEnable;
	public Vector3 _rotation;
	
	public bool _scaleEnable;
	public Vector3 _scale;
	
	public string _tag;

	// Use this for initialization
	void Start ()
	{
		GameObject obj = GameObject.FindWithTag( _tag );
		if( obj ){
			if( _positionEnable ){
				obj.transform.position = _position;
			}
			if( _rotationEnable ){
				obj.transform.rotation = Quaternion.Euler(_rotation);
			}
			if( _scaleEnable ){
				obj.transform.localScale = _scale;
			}
		}
		// This runs even when no tagged object was found, so the component only ever acts once.
		Object.DestroyObject( gameObject );
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
