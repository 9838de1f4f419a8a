/*
 * At start, sets this button's image to the thumbnail of the HeliInfo whose id is saved under
 * "SelectHeliId", found through the linked HeliInfoList.
 */
using UnityEngine;

public class BtnTitleHeli : MonoBehaviour {
    public GameObject _heliInfoList;

	void Start () {
		IdlButton button 		= this.gameObject.GetComponent(typeof(IdlButton)) as IdlButton;
		HeliInfoList heliInfo	= _heliInfoList.GetComponent(typeof(HeliInfoList)) as HeliInfoList;
		int id = PlayerPrefs.GetInt("SelectHeliId");
		GameObject obj			= heliInfo.FindWithId(id);
		HeliInfo info			= obj.GetComponent(typeof(HeliInfo)) as HeliInfo;
		button.SetImage(info._thumbnail, info._thumbnail);
	}
	
	void Update () {
	}
}
