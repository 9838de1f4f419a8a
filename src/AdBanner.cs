/*
 * Creates one bottom-anchored smart banner at start and loads it hidden. The object persists
 * across scene loads, so other scripts can show or hide the same banner through the two public
 * methods. The banner is destroyed together with the object.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdBanner : MonoBehaviour {

	// 本番広告ユニットID
	private const string AD_UNIT_ID_ANDROID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
	private const string AD_UNIT_ID_IOS = "YOUR_IOS_BANNER_AD_UNIT_ID";

	// バナー.
	private BannerView _banner;

	void Start () {
	
		// プラットフォームに従って広告Unitを選択
		string adUnitId;
		if (Application.platform == RuntimePlatform.Android) {
			adUnitId = AD_UNIT_ID_ANDROID;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			adUnitId = AD_UNIT_ID_IOS;
		} else {
			// Platforms other than Android and iOS, such as the editor, fall back to the Android
			// unit.
			adUnitId = AD_UNIT_ID_ANDROID;
		}

		// バナー生成.
		_banner= new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

		// 広告の要求を作成
		AdRequest request= new AdRequest.Builder().Build();
		
		// バナーの読込.
		_banner.LoadAd (request);
    
		// そのままでは表示されないので、非表示とする.
		_banner.Hide ();

		// シーンが切り替わっても消えないようにする
		DontDestroyOnLoad(this.gameObject);
	}

	void Update () {

	}

	void OnDestroy() {
		// シーンが破棄される際に広告を破棄する
		if (_banner!= null) {
			_banner.Destroy();
		}
	}

	public void showAdBanner ( ) {
		if (_banner != null) {
			_banner.Show ();
		}
	}	
	public void hideAdBanner ( ) {
		if (_banner != null) {
			_banner.Hide ();
		}
	}	
}
