using UnityEngine;

public class TraceShadow : MonoBehaviour {
	public GameObject _object;
	public GameObject _shadow;
	public float _floor;

	// Use this for initialization
	void Start () {
		// Fallback blob shadow, shown only when the device lacks real shadows.
		if( !SystemInfo.supportsShadows )
			_shadow.SetActive( true );
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the object's x/z and stays at the fixed _floor height.
		_shadow.transform.position = new Vector3( _object.transform.position.x, _floor, _object.transform.position.z );
	}
}
