using UnityEngine;

public class ResourceList : MonoBehaviour {
	[SerializeField]
	private Texture[]		_textures;
	[SerializeField]
	private GameObject[]	_models;
	[SerializeField]
	private Material[]		_material;

	// Use this for initialization
	void Start () {
		// Kept across scene loads, so the referenced assets stay loaded.
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
