/*
 * At start, keeps this object active only when _proc_version is FREE and deactivates it otherwise.
 */
using UnityEngine;

public class VersionSwitch : MonoBehaviour {

	// オジェクトを配置するバージョンを指定する
	public Version.Code _proc_version;

	void Start () {
	
		if (_proc_version != Version.Code.FREE) {
			gameObject.SetActive(false);
		}

	}

	void Update () {

	}
}
