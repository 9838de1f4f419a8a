using UnityEngine;

public class TempJoypad : MonoBehaviour {
	// access properties
	[HideInInspector]
	public Joypad _joypad = new Joypad();
	
	// Use this for initialization
	void Start ()
	{
		// 自分を破壊対象から除外する。
		Object.DontDestroyOnLoad(gameObject); 
	}
	
	// Update is called once per frame
	void Update () {
		_joypad.updateInput(); 
	}

	/// <summary>
	/// Returns the existing Joypad or creates one; saved settings load only on creation.
	/// </summary>
	public static TempJoypad FindJoypad( GameObject prefabJoypad )
	{
		GameObject obj = GameObject.FindWithTag("Joypad");
		TempJoypad joypad;
		if( obj == null )
		{
			Debug.Log( "Instantiate Joypad" );
			obj = (GameObject)Instantiate( prefabJoypad );

			// get component "TempJoypad" from "Joypad" object
			joypad = obj.GetComponent(typeof(TempJoypad)) as TempJoypad;
			joypad._joypad.load();
		}
		else
		{
			// get component "TempJoypad" from "Joypad" object
			joypad = obj.GetComponent(typeof(TempJoypad)) as TempJoypad;
		}
		
		return joypad;
	}
}
