/*
 * While a collider tagged Power overlaps, stretches _Beam along its local z so it reaches from
 * _heliObj to that collider. When the collider leaves, resets z to 100.
 */
using UnityEngine;

public class Tutorial06Beam : MonoBehaviour
{
	public GameObject	_Beam;
	public GameObject	_highBeam;
	public GameObject	_heliObj;
	
	void Start () {
	
	}

	void Update () {
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Power"){
			_Beam.transform.localScale = CalScale(other.gameObject);
		}
	}

	void OnTriggerStay(Collider other){
		if(other.gameObject.tag == "Power"){
			_Beam.transform.localScale = CalScale(other.gameObject);
		}
	}

	Vector3 CalScale(GameObject ring){
		// ローカルスケール倍率
		float localRate = _Beam.transform.localScale.z / _Beam.transform.lossyScale.z;

		// ビームを伸ばす量を調整
		Vector3 scale = _Beam.transform.localScale;
		// localRate turns world length into local scale: local z 2 with lossy z 4 gives 0.5, so a
		// distance of 10 becomes 10 × 0.5 × 1.05 = 5.25.
		scale.z = (_heliObj.transform.position - ring.transform.position).magnitude * localRate * 1.05f;

		return scale;
	}

	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Power"){
			// ターゲットから離れたので、ビームをキューブの中に戻す
			Vector3 scale = _Beam.transform.localScale;
			scale.z = 100;
			_Beam.transform.localScale = scale;
		}
	}
}
