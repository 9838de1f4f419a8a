/*
 * OnButtonClick asks the assigned object's AdInterstitial to show its ad and then quit.
 */
using UnityEngine;

public class BtnExit : MonoBehaviour {

	public GameObject _adInterstitial;

	private AdInterstitial _ad;

	void Start () {
	
		_ad = _adInterstitial.GetComponent<AdInterstitial>();
	}

	void OnButtonClick ( ) {
		_ad.showAdInterstitialOnQuit();
	}	
}
