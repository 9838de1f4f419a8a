/*
 * Minimap marker that tracks a world object. Initialize supplies the target, icon and scale before
 * the first Update. Each frame, the target's x and z are mapped to local minimap coordinates, and
 * OnGUI draws the icon there, rotated to the target's heading.
 */
using UnityEngine;

public class MinimapObject : MonoBehaviour {
	GameObject _object;
	Texture _texture;
	Vector2 _room;
	float _z;

	// Use this for initialization
	void Start () {
		GameObject room = GameObject.FindWithTag("Room");
		if( room )
		{
			Vector3 scale = room.transform.localScale;
			// Half of the Room object's x and z scale; with no room, 10 is used for both.
			_room = new Vector2( scale.x / 2, scale.z / 2);
		}
		else
		{
			_room = new Vector2( 10, 10 );
		}
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 pos = _object.transform.position;
		// Room edges land at ±0.5: with a room scale of 20, world x = 5 maps to 5 / 10 * 0.5 =
		// 0.25.
		Vector3 newPos = new Vector3( pos.x / _room.x *  0.5f, pos.z / _room.y *  0.5f, _z );
		gameObject.transform.localPosition = newPos;
	}
	
	void OnGUI()
	{
		int sw = Screen.width;
		int sh = Screen.height;
		
		Vector3 pos = gameObject.transform.position;
		Vector3 scale = gameObject.transform.lossyScale;
		
		// Reads the world position as normalized screen coordinates, flips y for GUI space, and
		// centres a rect the size of the lossy scale.
		Rect pos_scale = new Rect( (pos.x-scale.x/2) * sw, ( 1 - pos.y - scale.y /2 ) * sh, scale.x * sw, scale.y * sh );

		Vector3 forward = _object.transform.rotation * Vector3.forward;
		forward.y = 0.0f;
		forward.Normalize();

		// Heading in degrees clockwise from +Z: facing +Z gives 0, and facing +X gives 90.
		float radian = 90 - Mathf.Atan2( forward.z, forward.x ) * 180 / Mathf.PI;

		GUIUtility.RotateAroundPivot( radian, pos_scale.center );

		GUI.DrawTexture( pos_scale, _texture, ScaleMode.StretchToFill, true );
	}
	
	public void Initialize( GameObject obj, Texture tex, Vector2 scale, float z)
	{
		_object = obj;
		_texture = tex;
		_z = z;
		
		gameObject.transform.localScale = new Vector3( scale.x, scale.y, 1.0f );
	}
}
