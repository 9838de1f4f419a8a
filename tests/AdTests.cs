/*
 * Checks the ad scripts against the fake Android ad clients. The banner should be shown only while
 * a scene script asks for it. The exit interstitial should be shown before the app quits,
 * including when the ad arrives late, fails or never exists. Each test builds its objects with the
 * EngineTest helpers and advances the host frame by frame. It then reads the last banner or
 * interstitial client the scripts created, and Application.quitRequested.
 */
using GoogleMobileAds.Android;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdTests : EngineTest
{
	[Fact]
	public void BannerShowsOnlyWhileItsSceneLives()
	{
		// After one frame the banner's client exists as a smart banner at the bottom, but hidden,
		// because nothing in the scene has asked for it yet.
		Make<AdBanner>("AdBanner");
		Host.RunFrame();
		AndroidBannerClient banner = AndroidBannerClient.Last;
		Assert.Same(AdSize.SmartBanner, banner.Size);
		Assert.Equal(AdPosition.Bottom, banner.Position);
		Assert.False(banner.Showing);
		Make<DispAdBannerThisScene>("scene");
		Host.RunFrame();
		Assert.True(banner.Showing);
		// The load is expected to hide the banner without destroying its client, and the AdBanner
		// object itself must survive the load.
		Application.LoadLevel("Main");
		Host.RunFrame();
		Assert.False(banner.Showing);
		Assert.False(banner.Destroyed);
		Assert.NotNull(GameObject.Find("AdBanner"));
	}

	[Fact]
	public void ExitShowsLoadedInterstitialAndQuitsOnClose()
	{
		// With AnswerLater left false the client answers at once, so the single frame run by Exit
		// already leaves the ad loaded; the click shows it, so it is no longer loaded, and the
		// quit is expected within the click's frames.
		IdlButton exit = Exit(true);
		Assert.True(AndroidInterstitialClient.Last.IsLoaded());
		Click(exit);
		Assert.False(AndroidInterstitialClient.Last.IsLoaded());
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ExitWithoutAnAdQuits()
	{
		// Without the Android platform no interstitial client is made at all, so the exit quits
		// directly.
		Click(Exit(false));
		Assert.Null(AndroidInterstitialClient.Last);
		Assert.True(Application.quitRequested);
		// Second case, in a fresh engine: CallAdInterstitial with no AdInterstitial in the scene
		// is expected to quit on its tenth frame and not before.
		Host.Reset();
		Make<CallAdInterstitial>("call");
		Host.RunFrames(9);
		Assert.False(Application.quitRequested);
		Host.RunFrame();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void PendingExitShowsTheAdWhenItArrives()
	{
		// The client holds its load request until the test answers it by hand.
		AndroidInterstitialClient.AnswerLater = true;
		Make<TitleHardButton>("title")._adInterstitial = Ad(true);
		Host.RunFrame();
		// Escape is released after the title's first frame; three more frames pass without a quit
		// because no ad has arrived.
		Input.ReleaseKey(KeyCode.Escape);
		Host.RunFrames(3);
		Assert.False(Application.quitRequested);
		// Answering with an ad is expected to show it and quit at once, without running another
		// frame.
		AndroidInterstitialClient.Last.AnswerWithAd();
		Assert.False(AndroidInterstitialClient.Last.IsLoaded());
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void FailureWhileExitIsPendingQuits()
	{
		AndroidInterstitialClient.AnswerLater = true;
		Ad(true);
		Make<CallAdInterstitial>("call");
		// Twenty frames pass without a quit while the request is pending; the failure answer alone
		// then requests the quit.
		Host.RunFrames(20);
		Assert.False(Application.quitRequested);
		AndroidInterstitialClient.Last.AnswerWithFailure("no fill");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void FailureBeforeExitMakesExitQuitDirectly()
	{
		AndroidInterstitialClient.AnswerLater = true;
		IdlButton exit = Exit(true);
		// The load fails before any click, so nothing quits yet; the later click is expected to go
		// straight to quitting.
		AndroidInterstitialClient.Last.AnswerWithFailure("no fill");
		Assert.False(Application.quitRequested);
		Click(exit);
		Assert.True(Application.quitRequested);
	}

	// The scene's AdInterstitial, on Android or on the default platform.
	private static GameObject Ad(bool android)
	{
		// Only the Android platform is set; otherwise the platform is left as it is.
		if (android) {
			Application.platform = RuntimePlatform.Android;
		}
		return Make<AdInterstitial>("AdInterstitial").gameObject;
	}

	// The exit button wired to a new AdInterstitial, after their first frame.
	private static IdlButton Exit(bool android)
	{
		IdlButton exit = Button("exit", 0.5f, 0.5f, typeof(BtnExit));
		exit.GetComponent<BtnExit>()._adInterstitial = Ad(android);
		// One frame lets the scripts start and the interstitial make its request before the caller
		// clicks.
		Host.RunFrame();
		return exit;
	}
}
