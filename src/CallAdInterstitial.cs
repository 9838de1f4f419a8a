/*
 * At start, hands quitting over to the persistent AdInterstitial object; if none is found, it
 * counts down ten frames and quits itself.
 */
using UnityEngine;

public class CallAdInterstitial : MonoBehaviour {

	// 終了処理用カウンタ.
	private int _quit = -1;

	void Start () {
		
		// 終了時にインタースティシャル広告呼出
		if (!showAd()) {

			// 広告が一瞬で戻ってこないとき
			// このオブジェクトを破棄すると、終了できない
			// そのため、ここで明示的にクイット
			_quit = 10;
		}

	}

	void Update () {
		if (_quit > 0) {
			// Pre-decrement: 10 reaches 0 on the tenth Update, which calls Quit once; later frames
			// skip because _quit is no longer positive.
			if (--_quit == 0) {
				Application.Quit();
			}
		}
	}

	private bool showAd ( ) {

		// インスタンスを取得
		GameObject instance = GameObject.Find("AdInterstitial");
		if (instance != null) {
			AdInterstitial ad = instance.GetComponent<AdInterstitial> ();
			if (ad != null) {
				ad.showAdInterstitialOnQuit ();
				return true;
			}
		}
		return false;
	}
}
