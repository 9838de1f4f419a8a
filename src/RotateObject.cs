using UnityEngine;

public class RotateObject : MonoBehaviour {

	public float _speed = 30.0f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Degrees per second, so the spin speed does not depend on frame rate.
		this.gameObject.transform.Rotate(Vector3.up, _speed * Time.deltaTime);
	}
}
