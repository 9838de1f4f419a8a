/*
 * Loads the scene named by _tag when Escape (Android's back key) is released.
 */
using UnityEngine;

public class HardBackButton : MonoBehaviour {

	public string _tag;

	void Start () {
		
	}
	
	void Update () {
	
		// チェック
		if(Input.GetKeyUp(KeyCode.Escape)) {
			// 次のシーンへ
			Application.LoadLevel(_tag);
		}
	}
}
