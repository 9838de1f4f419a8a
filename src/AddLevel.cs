using UnityEngine;

public class AddLevel : MonoBehaviour {
	public string _level;
	// Use this for initialization
	void Start () {	
		Application.LoadLevelAdditive(_level);
		// Removes itself once the additive load starts, so it runs only once.
		DestroyObject(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
