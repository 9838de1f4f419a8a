/*
 * Covers the option screen, joypad calibration, axis mapping and joypad flight input. All state
 * goes through PlayerPrefs keys: InputMode (4 for the joypad), TempModeJoypad,
 * calibration_<axis>_min/_cen/_max, select_<control> and reverse_<control>. Controls 0 to 3 are
 * aileron, elevator, rudder and throttle, in the order Read returns them. Scenes are built by
 * helper methods, some also registered as levels so buttons can reload them. Tap clicks with the
 * mouse, and Axes sets raw joypad axes through Joypad.AXIS before one frame.
 */
using UnityEngine;
using Xunit;

public class OptionTests : EngineTest
{
	[Fact]
	public void OptionsChooseTheModeAndStoreItOnOk()
	{
		// SDK 14 lets the joypad button be chosen. A stored BombEnable of 5 comes back as 1 on ok.
		Android(14);
		PlayerPrefs.SetInt("BombEnable", 5);
		Options();
		// Mode 0 is current, so its button is off. Calibration and mapping open only once the
		// joypad is picked.
		Assert.Equal("0100", State());
		Tap("joy");
		Assert.Equal("1011", State());
		Assert.Equal(1, Int("TempModeJoypad"));
		Tap("map");
		Assert.Equal("Mapping", Level());
		// Coming back from Mapping, the temporary joypad choice is restored on the screen.
		Options();
		Assert.Equal("1011", State());
		// Cancel drops the temporary choice, leaving InputMode 0.
		Tap("cancel");
		Assert.Equal("Title", Level());
		Assert.Equal(0, Int("InputMode") + Int("TempModeJoypad"));
		Options();
		Assert.Equal("0100", State());
		Tap("joy");
		// Ok stores the joy button's _mode of 4 and clears TempModeJoypad.
		Tap("ok");
		Assert.Equal("Title", Level());
		Assert.Equal(new[] { 4, 1, 0 }, new[] { Int("InputMode"), Int("BombEnable"), Int("TempModeJoypad") });
	}

	[Fact]
	public void BelowSdk14TheJoypadCannotBeChosen()
	{
		// Below SDK 14 all four buttons are disabled, and a stored joypad mode of 4 is saved back
		// as 0 on ok.
		Android(13);
		PlayerPrefs.SetInt("InputMode", 4);
		Options();
		Assert.Equal("0000", State());
		Tap("joy");
		Tap("ok");
		Assert.Equal(0, Int("InputMode"));
	}

	[Fact]
	public void JoypadIconShowsTheConnectionInJoypadModeOnly()
	{
		// Outside joypad mode, the JoypadAccess component removes itself on its first frame.
		JoypadAccess gone = Access();
		Host.RunFrame();
		Assert.Null(gone.GetComponent<JoypadAccess>());
		PlayerPrefs.SetInt("InputMode", 4);
		JoypadAccess icon = Access();
		Host.RunFrame();
		Assert.Same(icon._iconDisable, icon.guiTexture.texture);
		// The icon switches to _iconEnable once a joystick name is reported.
		Input.SetJoystickNames("pad");
		Host.RunFrame();
		Assert.Same(icon._iconEnable, icon.guiTexture.texture);
	}

	[Fact]
	public void CalibrationStoresTheZeroedRangesWidenedOnOk()
	{
		// All six axes start at -1, 0, 1. Vertical2 is the raw input that lands in calibration_3.
		Cal(-1, 0, 1);
		Host.RegisterLevel("Option", () => Button("cal", 0.3f, 0.5f, typeof(BtnOptionCalibration)));
		Host.RegisterLevel("Calibration", Calibration);
		Calibration();
		Input.SetAxisRaw("Vertical2", 0.5f);
		// Cancel leaves the stored range untouched.
		Tap("cancel");
		Assert.Equal("Option", Level());
		Assert.Equal(new[] { -1f, 0f, 1f }, Stored(3));
		// The cal button on the Option level opens Calibration, where raw 0.5 puts the knob at
		// 0.1875.
		Tap("cal");
		Assert.Equal(0.1875f, Knob("knob"));
		// On ok, every axis starts from 0. Axis 3 widens to min 0 and max 0.5 with the centre at
		// the latest value 0.5, while the untouched axis 5 stays all 0.
		Tap("ok");
		Assert.Equal("Option", Level());
		Assert.Equal(new[] { 0f, 0.5f, 0.5f }, Stored(3));
		Assert.Equal(new[] { 0f, 0f, 0f }, Stored(5));
	}

	[Fact]
	public void CalibrationWidensAndTakesTheLatestCentre()
	{
		Calibration();
		// Three frames at 0.5, -0.75 and 0.25 widen the range to -0.75..0.5 and leave the centre
		// at the last value, 0.25.
		foreach (float v in new[] { 0.5f, -0.75f, 0.25f }) {
			Input.SetAxisRaw("Vertical2", v);
			Host.RunFrame();
		}
		Tap("ok");
		Assert.Equal(new[] { -0.75f, 0.25f, 0.5f }, Stored(3));
	}

	[Fact]
	public void MappingSharesOneJoypadAndStoresOnlyOnOk()
	{
		Application.systemLanguage = SystemLanguage.Japanese;
		Cal(-1, 0, 1);
		Host.RegisterLevel("Mapping", Mapping);
		Host.RegisterLevel("Choose", Choose);
		Host.RegisterLevel("Option", () => Button("map", 0.3f, 0.1f, typeof(BtnOptionMapping)));
		Input.SetAxisRaw("Vertical", 0.5f);
		Input.SetAxisRaw("Vertical2", 0.75f);
		Mapping();
		// Reverse flips the elevator knob to -0.125. Leaving by Escape destroys the shared Joypad
		// object and stores no reverse_1.
		Tap("rev");
		Assert.Equal(-0.125f, Knob("knob"));
		Input.ReleaseKey(KeyCode.Escape);
		Host.RunFrame();
		Assert.Equal("Option", Level());
		Assert.Null(Pad());
		Assert.Equal(0, Int("reverse_1"));
		// Reverse is set again before Choose opens, and Assert.Same shows the same Joypad object
		// survives the trip.
		Tap("map");
		Tap("rev");
		GameObject pad = Pad();
		Tap("choose");
		Assert.Equal("Choose", Level());
		ChooseText label = GameObject.Find("label").GetComponent<ChooseText>();
		// With _select 1, the Choose screen shows the Japanese elevator label. Its knob shows axis
		// 3 unreversed, at 0.1875.
		Assert.Same(label._elevatorJpn, label.guiTexture.texture);
		Assert.Equal(0.1875f, Knob("cknob"));
		// Choosing axis 3 returns to Mapping, where the reversed knob now shows -0.1875, the
		// negative of the Choose knob.
		Tap("axis");
		Assert.Same(pad, Pad());
		Assert.Equal(-0.1875f, Knob("knob"));
		// Ok stores select_1 as 3 and reverse_1 as 1, and destroys the Joypad object.
		Tap("ok");
		Assert.Equal("Option", Level());
		Assert.Null(Pad());
		Assert.Equal(new[] { 3, 1 }, new[] { Int("select_1"), Int("reverse_1") });
		Tap("map");
		Assert.True(GameObject.Find("rev").GetComponent<IdlCheck>().GetCheck());
		// Unchecking reverse and then cancelling keeps the stored 1.
		Tap("rev");
		Tap("cancel");
		Assert.Equal("Option", Level());
		Assert.Null(Pad());
		Assert.Equal(1, Int("reverse_1"));
	}

	[Fact]
	public void JoypadModeFliesByTheCalibratedMappedAxes()
	{
		// Axis select 3, 2, 1, 0 reverses the order. Aileron reads axis 3 (0.5), elevator axis 2
		// (0.25) and rudder axis 1 (-0.75), while throttle reads axis 0 as (-0.5 + 1) / 2 = 0.25.
		// The on-screen levers are hidden.
		InputConverter c = Flight(-1, 0, 1, 3, 2, 1, 0);
		Axes(-0.5f, -0.75f, 0.25f, 0.5f);
		Assert.Equal(new[] { 0.5f, 0.25f, -0.75f, 0.25f }, Read(c));
		Assert.False(c._right.activeSelf || c._left.activeSelf);
		Axes(0, 0, 0, -0.5f);
		Assert.Equal(-0.5f, c.GetAileron());
	}

	[Fact]
	public void JoypadTranslatesEachSideOfTheCentreAndClamps()
	{
		// The centre 0.25 splits the range. Above it, a raw value's distance from the centre is
		// divided by 0.75 - 0.25 = 0.5; below it, by 0.25 - (-0.75) = 1. So 0.5 → 0.5, -0.25 →
		// -0.5, and 1 → 1.5 clamped to 1. Raw -1 gives -1.25 clamped to -1, so throttle is (-1 +
		// 1) / 2 = 0.
		InputConverter c = Flight(-0.75f, 0.25f, 0.75f, 0, 1, 2, 3);
		Axes(0.5f, -0.25f, 1, -1);
		Assert.Equal(new[] { 0.5f, -0.5f, 1, 0 }, Read(c));
	}

	[Fact]
	public void AJoypadWithNothingSavedReadsEachControlFromItsOwnAxis()
	{
		// DeleteAll clears the calibration and selects that Flight stored. Each control then reads
		// its own index and raw values pass unchanged, giving throttle (0.75 + 1) / 2 = 0.875.
		InputConverter c = Flight(-1, 0, 1);
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("InputMode", 4);
		Axes(0.5f, -0.25f, 0, 0.75f);
		Assert.Equal(new[] { 0.5f, -0.25f, 0, 0.875f }, Read(c));
	}

	[Fact]
	public void TwoControlsReadOneAxisAndReverseFlipsOnlyItsOwn()
	{
		// Aileron and elevator both read axis 2, but only elevator has reverse_1, so raw 0.5 comes
		// out as 0.5 and -0.5.
		PlayerPrefs.SetInt("reverse_1", 1);
		InputConverter c = Flight(-1, 0, 1, 2, 2, 0, 0);
		Axes(0, 0, 0.5f);
		Assert.Equal(new[] { 0.5f, -0.5f }, new[] { c.GetAileron(), c.GetElevator() });
	}

	/// <summary>
	/// Builds the option screen. The joy button uses its own _image as its disabled image.
	/// </summary>
	private static void Options()
	{
		OptionGUI gui = Make<OptionGUI>("gui");
		gui._calibration = Button("cal", 0.1f, 0.1f, typeof(BtnOptionCalibration)).gameObject;
		gui._mapping = Button("map", 0.3f, 0.1f, typeof(BtnOptionMapping)).gameObject;
		Button("ok", 0.5f, 0.1f, typeof(BtnOptionOk)).GetComponent<BtnOptionOk>()._OptionGUI = gui.gameObject;
		Button("cancel", 0.7f, 0.1f, typeof(BtnOptionCancel));
		Button("m0", 0.1f, 0.5f, typeof(BtnOptionMode)).GetComponent<BtnOptionMode>()._optionGUI = gui.gameObject;
		BtnOptionModeJoy joy = Button("joy", 0.3f, 0.5f, typeof(BtnOptionModeJoy)).GetComponent<BtnOptionModeJoy>();
		joy._mode = 4;
		joy._optionGUI = gui.gameObject;
		joy._imageDisable = joy.GetComponent<IdlButton>()._image;
		Host.RunFrame();
	}

	// Enabled (1) or not (0): the mode 0, joypad, calibration and mapping buttons.
	private static string State()
	{
		string s = "";
		foreach (string name in new[] { "m0", "joy", "cal", "map" }) {
			s += GameObject.Find(name).GetComponent<IdlButton>().IsEnable() ? "1" : "0";
		}
		return s;
	}

	/// <summary>
	/// Sets the platform and the Build.VERSION SDK_INT that the joypad choice depends on.
	/// </summary>
	private static void Android(int sdk)
	{
		Application.platform = RuntimePlatform.Android;
		AndroidJNI.SetStaticIntField("android.os.Build$VERSION", "SDK_INT", sdk);
	}

	private static JoypadAccess Access()
	{
		JoypadAccess a = Make<JoypadAccess>("icon");
		a.gameObject.AddComponent<GUITexture>();
		a._checkMode = true;
		a._iconEnable = new Texture();
		a._iconDisable = new Texture();
		return a;
	}

	/// <summary>
	/// The calibration scene: ok and cancel buttons, and a slider on axis 3 whose knob is named
	/// knob.
	/// </summary>
	private static void Calibration()
	{
		CalibrationGUI gui = Make<CalibrationGUI>("gui");
		Button("ok", 0.2f, 0.1f, typeof(BtnOk)).GetComponent<BtnOk>()._GUIInput = gui.gameObject;
		Button("cancel", 0.6f, 0.1f, typeof(BtnCancel));
		CalibrationSlider slider = Make<CalibrationSlider>("slider");
		slider._axis = 3;
		slider._texSlider = new GameObject("knob");
	}

	// The Mapping scene for the elevator, with the prefab tagged Joypad.
	private static void Mapping()
	{
		GameObject pad = new GameObject("Joypad");
		pad.tag = "Joypad";
		pad.AddComponent<TempJoypad>();
		Host.MakeAsset(pad);
		Make<MappingGUI>("gui")._prefabJoypad = pad;
		MappingSlider slider = Make<MappingSlider>("slider");
		slider._prefabJoypad = pad;
		slider._joypadNum = 1;
		slider._texSlider = new GameObject("knob");
		GameObject rev = new GameObject("rev");
		rev.transform.position = new Vector3(0.1f, 0.5f, 0);
		IdlCheck c = rev.AddComponent<IdlCheck>();
		Transform t = rev.transform;
		c._texOn = Tex("on", t);
		c._texOff = Tex("off", t);
		c._texActive = Tex("active", t);
		c._texHover = Tex("hover", t);
		c._texDisable = Tex("disable", t);
		c._image = Tex("image", t);
		c._imageJp = Tex("imageJp", t);
		ChkMappingReverse r = rev.AddComponent<ChkMappingReverse>();
		r._prefabJoypad = pad;
		r._joypadNum = 1;
		Button("choose", 0.3f, 0.5f, typeof(BtnMappingChoose)).GetComponent<BtnMappingChoose>()._select = 1;
		Button("ok", 0.5f, 0.1f, typeof(BtnMappingOk));
		Button("cancel", 0.7f, 0.1f, typeof(BtnMappingCancel));
		Make<MappingHardButton>("back");
	}

	/// <summary>
	/// The Choose scene: a label, a slider with _joypadNum 3 and knob cknob, and a button that
	/// picks axis 3.
	/// </summary>
	private static void Choose()
	{
		ChooseText text = Make<ChooseText>("label");
		text.gameObject.AddComponent<GUITexture>();
		text._elevatorJpn = new Texture();
		ChooseSlider slider = Make<ChooseSlider>("cslider");
		slider._joypadNum = 3;
		slider._texSlider = new GameObject("cknob");
		Button("axis", 0.5f, 0.5f, typeof(BtnChoose)).GetComponent<BtnChoose>()._axis = 3;
	}

	private static int Int(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	private static string Level()
	{
		return Application.loadedLevelName;
	}

	private static GameObject Pad()
	{
		return GameObject.FindWithTag("Joypad");
	}

	/// <summary>
	/// The knob's local x is the slider readout.
	/// </summary>
	private static float Knob(string name)
	{
		return GameObject.Find(name).transform.localPosition.x;
	}

	// Joypad mode, one calibration for the six axes, the controls' axes, and the flight's input.
	private static InputConverter Flight(float min, float cen, float max, params int[] select)
	{
		PlayerPrefs.SetInt("InputMode", 4);
		Cal(min, cen, max);
		for (int i = 0; i < select.Length; i++) {
			PlayerPrefs.SetInt("select_" + i, select[i]);
		}
		InputConverter c = Make<InputConverter>("input");
		c._right = Make<Lever>("right").gameObject;
		c._left = Make<Lever>("left").gameObject;
		c._btnExModeTrue = new GameObject();
		c._btnExModeFalse = new GameObject();
		return c;
	}

	// Raw values of the first axes, then a frame.
	private static void Axes(params float[] raw)
	{
		for (int i = 0; i < raw.Length; i++) {
			Input.SetAxisRaw(Joypad.AXIS[i], raw[i]);
		}
		Host.RunFrame();
	}

	private static float[] Read(InputConverter c)
	{
		return new[] { c.GetAileron(), c.GetElevator(), c.GetRudder(), c.GetThrottle() };
	}

	/// <summary>
	/// Stores the same min, centre and max for calibration axes 0 to 5.
	/// </summary>
	private static void Cal(float min, float cen, float max)
	{
		for (int i = 0; i < 6; i++) {
			PlayerPrefs.SetFloat("calibration_" + i + "_min", min);
			PlayerPrefs.SetFloat("calibration_" + i + "_cen", cen);
			PlayerPrefs.SetFloat("calibration_" + i + "_max", max);
		}
	}

	private static float[] Stored(int axis)
	{
		string key = "calibration_" + axis;
		return new[] { PlayerPrefs.GetFloat(key + "_min"), PlayerPrefs.GetFloat(key + "_cen"), PlayerPrefs.GetFloat(key + "_max") };
	}

	// As Click, and one more frame.
	private static void Tap(string name)
	{
		Vector3 p = GameObject.Find(name).transform.position;
		Input.mousePosition = new Vector3(p.x * Screen.width, p.y * Screen.height, 0);
		// Positions are screen fractions scaled to pixels, and the release clicks. Parking the
		// mouse at (-1, -1) afterwards keeps it off every button in later frames.
		Input.ReleaseMouseButton();
		Host.RunFrames(4);
		Input.mousePosition = new Vector3(-1, -1, 0);
	}
}
