using UnityEngine;

public class SetCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject go = GameObject.FindWithTag("MainCamera");
		if( go )
		{
			// Registers this object as the camera's target when the camera carries CameraTrace.
			CameraTrace c = go.GetComponent(typeof(CameraTrace)) as CameraTrace;
			if( c )
			{
				c.SetTarget(this.gameObject);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
