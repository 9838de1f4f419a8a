using UnityEngine;

public class ResourceUnload : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs once at scene start, frees unreferenced assets, then removes itself.
		Resources.UnloadUnusedAssets();
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
