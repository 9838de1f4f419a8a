/*
 * Shows the clear flag when the level's saved int is 1; a click records the level as current and
 * loads its "_demo" scene.
 */
using UnityEngine;

public class BtnLoadTutorial : MonoBehaviour {

	public string		_level;
	public GameObject	_clearFlag;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt(_level) == 1) {
			_clearFlag.SetActive(true);
		}
	}

	void OnButtonClick() {
		PlayerPrefs.SetString("CurrentTutorial", _level);
		Application.LoadLevel(_level + "_demo");
	}

}
