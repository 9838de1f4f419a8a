/*
 * At start, moves this object to the Inspector-set _position, relative to its parent.
 */
using UnityEngine;

public class VersionPosition : MonoBehaviour {

	public Vector3 _position;

	void Start () {
		// 位置をセットする
		gameObject.transform.localPosition = _position;		
	}
}
