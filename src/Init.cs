using UnityEngine;

public class Init : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        // Runs only on first launch; "Init" reads 0 until set below.
        if (PlayerPrefs.GetInt("Init") == 0) {
			if (Application.systemLanguage == SystemLanguage.Japanese) {
				PlayerPrefs.SetInt("InputMode", 0);
			}
			else {
				PlayerPrefs.SetInt("InputMode", 1);
			}
			PlayerPrefs.SetInt("Init", 1);
        }
		// Shaders are warmed here so the title and later scenes do not stall compiling them.
		Shader.WarmupAllShaders();
		Application.LoadLevel("Title");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
