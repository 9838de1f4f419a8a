using UnityEngine;

public class LockPosition : MonoBehaviour
{
	private Vector3 pos;
	// Use this for initialization
	void Start ()
	{
		pos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reapplies the world position captured at Start every frame, undoing any movement.
		gameObject.transform.position = pos;
	}
}
