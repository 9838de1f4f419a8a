/*
 * Finds the persistent "AdBanner" object at start and shows it, then hides it again when this
 * object is destroyed.
 */
using UnityEngine;

public class DispAdBannerThisScene : MonoBehaviour {

	// バナー表示オブジェクト
	private AdBanner _adBanner;

	void Start () {

		// オブジェクト取得
		GameObject instance = GameObject.Find("AdBanner");
		if (instance != null) {

			_adBanner = instance.GetComponent<AdBanner> ();
			if (_adBanner != null) {
				_adBanner.showAdBanner ();
			}

		}
	}

	void OnDestroy() {

		if (_adBanner != null) {
			_adBanner.hideAdBanner ();
		}		
	}	
}
