/*
 * Each frame, places this object below _object's position by half of its own local z scale.
 */
using UnityEngine;

public class UnderBeam : MonoBehaviour
{
	public GameObject	_object;

	void Start () {
	}

	void Update () {
		// ビームをキューブの底に配置
		Vector3 pos = _object.transform.position;
		pos.y -= (this.gameObject.transform.localScale.z / 2.0f);
		this.gameObject.transform.position = pos;
	}
}
