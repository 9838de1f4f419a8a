using UnityEngine;

public class TimerTexture : MonoBehaviour {
	public Texture	_texOff;
	public Texture[] _tex = new Texture[11];
	public GameObject _obj;
	
	private float	_step;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public static bool Active() {
		GameObject obj = GameObject.FindWithTag("Timer");
		if (obj != null) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// clearTime 5 gives step 2, so 3.4 s shows image 6 and 5 s shows image 10.
	/// </summary>
	public static void Init(float clearTime) {
		GameObject obj = GameObject.FindWithTag("Timer");
		TimerTexture script = obj.GetComponent(typeof(TimerTexture)) as TimerTexture;
		script._step = 10 / clearTime;
		script._obj.guiTexture.texture = script._texOff;
	}
	
	public static void SetTime(float time) {
		GameObject obj = GameObject.FindWithTag("Timer");
		TimerTexture script = obj.GetComponent(typeof(TimerTexture)) as TimerTexture;
		// Zero means the stay was broken, so the off image is shown.
		if (time == 0) {
			script._obj.guiTexture.texture = script._texOff;
		}
		else {
			script._obj.guiTexture.texture = script._tex[(int)(script._step * time)];
		}
	}
}
