using UnityEngine;

public class TitleHardButton : MonoBehaviour {

	private const string AD_UNIT_ID_ANDROID = "YOUR_AD_UNIT_ID_ANDROID";
	private const string AD_UNIT_ID_IOS = "YOUR_AD_UNIT_ID_IOS";

	public GameObject _adInterstitial;
	
	private AdInterstitial _ad;

	// Use this for initialization
	void Start () {

		_ad = _adInterstitial.GetComponent<AdInterstitial>();
	}
	
	// Update is called once per frame
	void Update () {

		// On Android, the back key arrives as Escape; it shows the quit interstitial.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			_ad.showAdInterstitialOnQuit();
		}
	}
}
