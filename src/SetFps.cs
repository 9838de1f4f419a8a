using UnityEngine;

public class SetFps : MonoBehaviour {
	public int _fps;
	
	// Use this for initialization
	void Start () {
		// Applied once on start for the whole application.
		Application.targetFrameRate = _fps;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
