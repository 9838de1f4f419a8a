/*
 * If a Minimap-tagged object exists, Start spawns _prefab under it and passes this object, the
 * texture, the scale and the depth to its MinimapObject; with no minimap, nothing is created.
 */
using UnityEngine;

public class MinimapEntry : MonoBehaviour {
	public GameObject _prefab;
	public Texture _tex;
	public Vector2 _scale = new Vector2(0.2f, 0.2f);
	public float _z = 5;
	
	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.FindWithTag("Minimap");
		if(obj)
		{
			GameObject go = (GameObject)Instantiate( _prefab );
			go.transform.parent = obj.transform;
			
			MinimapObject mo = go.GetComponent(typeof(MinimapObject)) as MinimapObject;
			mo.Initialize( this.gameObject, _tex, _scale, _z );
		}
	}
}
