/*
 * Loads one interstitial at start on Android or iOS and ties it to quitting.
 * showAdInterstitialOnQuit shows the ad if it is loaded; otherwise it sets _disp so the load
 * callback shows it later. Closing the ad quits the application. A failed load quits if a quit is
 * pending; otherwise it drops the ad so a later quit request exits directly. The _lock object
 * serialises the _disp check between the public call and the ad callbacks.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class AdInterstitial : MonoBehaviour {

	// 本番広告ユニットID
	private const string AD_UNIT_ID_ANDROID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	private const string AD_UNIT_ID_IOS = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

	// インタースティシャル
	private InterstitialAd _interstitial;

	// 排他制御用
	private bool _disp = false;
	private object _lock = new object();

	void Start () {

		// インタースティシャル広告の初期化.
		initAdInterstitial			();

		// シーンが切り替わっても消えないようにする
		DontDestroyOnLoad(this.gameObject);
	}

	// インタースティシャル広告の初期化.
	private void initAdInterstitial() {
		
		// プラットフォームに従って広告Unitを選択
		string adUnitId;
		if (Application.platform == RuntimePlatform.Android) {
			adUnitId = AD_UNIT_ID_ANDROID;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			adUnitId = AD_UNIT_ID_IOS;
		} else {
			// On other platforms _interstitial stays null, so showAdInterstitialOnQuit quits at
			// once.
			return;
		}

		// インタースティシャルの作成
		_interstitial = new InterstitialAd(adUnitId);
		
		// イベント設定
		// Load完了
		_interstitial.AdLoaded += HandleAdLoaded;
		// 終了後
		_interstitial.AdClosed += HandleAdClosed;
		_interstitial.AdFailedToLoad += HandleAdFailedToLoad;

		// 広告Load
		AdRequest request= new AdRequest.Builder().Build();
        _interstitial.LoadAd(request);
	}

	// 広告読込完了
	void HandleAdLoaded(object sender, EventArgs e) {
		Debug.Log ("HandleAdLoaded event received");

		lock(_lock) {
			if (_disp) {
				// 終了時に表示する場合、終了時にすぐに表示する
				_interstitial.Show();
			}
		}
	}

	// 広告読込失敗
	void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs e) {
		Debug.Log ("HandleAdFailedToLoad event received");

		lock(_lock) {
			if (_disp) {
				// 終了時に表示する場合、終了時にすぐに表示する
				Application.Quit();
			} else {
				// Nulling the ad makes a later showAdInterstitialOnQuit take its direct quit
				// branch instead of waiting for a load that will not come.
				_interstitial = null;
			}
		}
	}

	// 広告閉じた
	void HandleAdClosed(object sender, EventArgs e) {
		Debug.Log ("HandleAdClosed event received");
		Application.Quit();
	}

	public bool showAdInterstitialOnQuit ( ) {
	
		Debug.Log ("showAdInterstitial");

		// return value
		bool res = false;

		lock (_lock) {

			
			if (_interstitial != null) {
				Debug.Log ("_interstitial is active");

				// インタースティシャル広告読込済みの場合
				if (_interstitial.IsLoaded()) {

					// 読込済テキスト
					Debug.Log ("_interstitial is loaded");

					// インタースティシャル表示
					_interstitial.Show();

					// res is true only when the ad was shown immediately; a deferred show and a
					// direct quit both return false.
					res = true;
				} else {

					// 未読込テキスト
					Debug.Log ("_interstitial is not loaded");

					// 読込完了後、インタースティシャル表示
					_disp = true;
				}

			} else {
				Application.Quit();
			}

		}

		Debug.Log ("end showAdInterstitial");
		return res;
	}

	void OnDestroy() {
		Debug.Log ("OnDestroy");
	}
}
