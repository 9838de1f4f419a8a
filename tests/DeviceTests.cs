/*
 * Runs the small device and scene scripts through the host and checks what each leaves behind.
 * These cover screen orientation by device model, edition switches, localized textures,
 * pixel-proportional scale and frame rate. They also cover additive and ordinary level loads,
 * resource unloading, forced player transforms, spinning, blinking and billboards. Each test makes
 * one GameObject per script with Make and sets its fields before the first frame. It then runs
 * frames or seconds and asserts on transforms, flags and the engine's static state.
 */
using UnityEngine;
using Xunit;

public class DeviceTests : EngineTest
{
	[Fact]
	public void OrientationInvertTurnsKindleFireScreenThroughLoads()
	{
		Make<OrientationInvert>("orient");
		// A Nexus 7 model is expected to leave the orientation alone, while a Kindle model gets
		// the device's landscape side swapped on the next frame.
		SystemInfo.deviceModel = "Nexus 7";
		Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
		Host.RunFrame();
		Assert.Equal(ScreenOrientation.Unknown, Screen.orientation);
		SystemInfo.deviceModel = "Amazon KFTHWI";
		Host.RunFrame();
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		// The orient object must outlive this load, since the later swap from LandscapeRight to
		// LandscapeLeft still has to happen.
		Application.LoadLevel("Main");
		Host.RunFrame();
		Input.deviceOrientation = DeviceOrientation.LandscapeRight;
		Host.RunFrame();
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}

	[Fact]
	public void VersionSwitchHidesOtherEditionAndVersionPositionPlaces()
	{
		VersionSwitch pro = Make<VersionSwitch>("pro");
		// Only the PRO switch is expected to hide itself; this can hold only while CURRENT_VERSION
		// differs from PRO, since otherwise both switches would be set alike.
		pro._proc_version = Version.Code.PRO;
		VersionSwitch free = Make<VersionSwitch>("free");
		free._proc_version = Version.CURRENT_VERSION;
		VersionPosition pos = Make<VersionPosition>("pos");
		pos._position = new Vector3(1, 2, 3);
		Host.RunFrame();
		Assert.False(pro.gameObject.activeSelf);
		Assert.True(free.gameObject.activeSelf);
		Near(new Vector3(1, 2, 3), pos.transform.localPosition);
	}

	[Fact]
	public void TexLocalizeShowsJapaneseTextureWhenItHasOne()
	{
		// Under Japanese, a TexLocalize with a Japanese texture swaps it in, and one without keeps
		// English; under English, the English texture stays even when a Japanese one exists.
		Application.systemLanguage = SystemLanguage.Japanese;
		Texture en = new Texture(), jp = new Texture();
		TexLocalize with = Local(en, jp), without = Local(en, null);
		Host.RunFrame();
		Assert.Same(jp, with.guiTexture.texture);
		Assert.Same(en, without.guiTexture.texture);
		Application.systemLanguage = SystemLanguage.English;
		TexLocalize english = Local(en, jp);
		Host.RunFrame();
		Assert.Same(en, english.guiTexture.texture);
	}

	[Fact]
	public void SamePixelKeepsPixelProportions()
	{
		// At a 1280x720 screen, X_TO_Y with ratio 1 keeps x at 0.5 and makes y 0.5 * 1280 / 720,
		// about 0.889, square in pixels; Y_TO_X with ratio 2 keeps y and makes x 0.5 * 720 / 1280
		// * 2 = 0.5625.
		SamePixel xy = Pixel(SamePixel.MODE.X_TO_Y, 1), yx = Pixel(SamePixel.MODE.Y_TO_X, 2);
		Host.RunFrame();
		Near(new Vector3(0.5f, 0.5f * 1280 / 720, 1), xy.transform.localScale);
		Near(new Vector3(0.5f * 720 / 1280 * 2, 0.5f, 1), yx.transform.localScale);
	}

	[Fact]
	public void SetFpsSetsTargetFrameRate()
	{
		Make<SetFps>("fps")._fps = 30;
		Host.RunFrame();
		Assert.Equal(30, Application.targetFrameRate);
	}

	[Fact]
	public void AddLevelLoadsAdditivelyAndRemovesItself()
	{
		// Each registered level makes one object, and both AddLevel scripts load theirs on the
		// same first frame. The object made beforehand must survive, which shows the loads are
		// additive, and each script's own object must be gone.
		Host.RegisterLevel("Room", () => new GameObject("room"));
		Host.RegisterLevel("Ring", () => new GameObject("ring"));
		Make<AddLevel>("add")._level = "Room";
		Make<AddLevel>("add2")._level = "Ring";
		new GameObject("old");
		Host.RunFrame();
		Assert.NotNull(GameObject.Find("room"));
		Assert.NotNull(GameObject.Find("ring"));
		Assert.NotNull(GameObject.Find("old"));
		Assert.Null(GameObject.Find("add"));
		Assert.Null(GameObject.Find("add2"));
	}

	[Fact]
	public void ResourceListOutlivesLevelLoads()
	{
		Make<ResourceList>("res");
		new GameObject("old");
		Host.RunFrame();
		// After an ordinary load, only the ResourceList object is expected to remain of the two.
		Application.LoadLevel("Main");
		Host.RunFrame();
		Assert.NotNull(GameObject.Find("res"));
		Assert.Null(GameObject.Find("old"));
	}

	[Fact]
	public void ResourceUnloadUnloadsAndRemovesItself()
	{
		// The count is read first, so the test relies only on one more unload call and not on the
		// count's starting value.
		int count = Resources.unloadCount;
		Make<ResourceUnload>("unload");
		Host.RunFrame();
		Assert.Equal(count + 1, Resources.unloadCount);
		Assert.Null(GameObject.Find("unload"));
	}

	[Fact]
	public void ForcePlayerTransformAppliesEnabledPartsToFirstTagged()
	{
		// Both objects carry the tag, but only the first is expected to move; the second must stay
		// at the origin. Position and rotation are enabled and scale is not, so the scale of 2 is
		// ignored and stays 1. A y rotation of 90 degrees turns forward (0,0,1) into right
		// (1,0,0).
		GameObject first = new GameObject("a"), second = new GameObject("b");
		first.tag = second.tag = "Player";
		ForcePlayerTransform f = Make<ForcePlayerTransform>("force");
		f._tag = "Player";
		f._positionEnable = f._rotationEnable = true;
		f._position = new Vector3(1, 2, 3);
		f._rotation = new Vector3(0, 90, 0);
		f._scale = new Vector3(2, 2, 2);
		Host.RunFrame();
		Near(f._position, first.transform.position);
		Near(Vector3.right, first.transform.forward);
		Near(new Vector3(1, 1, 1), first.transform.localScale);
		Near(Vector3.zero, second.transform.position);
		Assert.Null(GameObject.Find("force"));
	}

	[Fact]
	public void RotateObjectTurnsAboutUpAtItsSpeed()
	{
		// At 90 degrees per second for one second, forward (0,0,1) ends at right (1,0,0).
		RotateObject r = Make<RotateObject>("rot");
		r._speed = 90;
		Host.RunSeconds(1);
		Near(Vector3.right, r.transform.forward);
	}

	[Fact]
	public void RendererBlinksOnAndOffForTheirTimes()
	{
		// The seconds add up, so the renderer must be on at 0.9 s, off at 1.1 s and on again at
		// 1.3 s.
		Renderer r = Make<RendererBlink>("blink").gameObject.AddComponent<Renderer>();
		Host.RunSeconds(0.9f);
		Assert.True(r.enabled);
		Host.RunSeconds(0.2f);
		Assert.False(r.enabled);
		Host.RunSeconds(0.2f);
		Assert.True(r.enabled);
	}

	[Fact]
	public void BillBoardFacesAwayFromItsCamera()
	{
		BillBoard b = Make<BillBoard>("board");
		b._camera = new GameObject("camera");
		// With the camera at the origin and the board at (2,0,0), the board faces +x, away from
		// the camera. Moving the camera to (2,0,-3) puts it straight behind, so forward becomes
		// +z.
		b.transform.position = new Vector3(2, 0, 0);
		Host.RunFrame();
		Near(Vector3.right, b.transform.forward);
		b._camera.transform.position = new Vector3(2, 0, -3);
		Host.RunFrame();
		Near(Vector3.forward, b.transform.forward);
	}

	private static TexLocalize Local(Texture en, Texture jp)
	{
		TexLocalize t = Make<TexLocalize>("tex");
		t.gameObject.AddComponent<GUITexture>().texture = en;
		t._imageJpn = jp;
		return t;
	}

	private static SamePixel Pixel(SamePixel.MODE mode, float ratio)
	{
		// Tex sets a 0.1 scale; it is overwritten with 0.5 so the expected values in
		// SamePixelKeepsPixelProportions start from 0.5.
		SamePixel s = Tex("pixel", null).AddComponent<SamePixel>();
		s.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		s._mode = mode;
		s._ratio = ratio;
		return s;
	}

	private static void Near(Vector3 expected, Vector3 actual)
	{
		// The 1e-3 tolerance absorbs float rounding in the quaternion maths, and the message
		// prints the actual vector when it fails.
		Assert.True((expected - actual).magnitude < 1e-3f, actual.x + "," + actual.y + "," + actual.z);
	}
}
