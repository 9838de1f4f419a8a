using System;
using UnityEngine;
using GoogleMobileAds.Android;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a reset engine and ad network, and builds what its scene would hold.
public abstract class EngineTest
{
	protected EngineTest()
	{
		Host.Reset();
		AndroidBannerClient.Reset();
		AndroidInterstitialClient.Reset();
	}

	protected static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static GameObject Tex(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<GUITexture>();
		go.transform.parent = parent;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		return go;
	}

	// An IdlButton at (x, y), in fractions of the screen, with its textures, images and text.
	protected static IdlButton Button(string name, float x, float y, params Type[] scripts)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		IdlButton button = go.AddComponent<IdlButton>();
		button._texNormal = Tex("normal", go.transform);
		button._texActive = Tex("active", go.transform);
		button._texHover = Tex("hover", go.transform);
		button._texDisable = Tex("disable", go.transform);
		button._image = Tex("image", go.transform);
		button._imageJp = Tex("imageJp", go.transform);
		button._text = new GameObject("text");
		button._text.AddComponent<GUIText>();
		button._text.transform.parent = go.transform;
		foreach (Type script in scripts) {
			go.AddComponent(script);
		}
		return button;
	}

	// The mouse released over the button, one more frame over it, then the frame that clicks.
	protected static void Click(IdlButton button)
	{
		Vector3 pos = button._texNormal.transform.position;
		Input.mousePosition = new Vector3(pos.x * Screen.width, pos.y * Screen.height, 0);
		Input.ReleaseMouseButton();
		Host.RunFrames(3);
		Input.mousePosition = new Vector3(-1, -1, 0);
	}
}
