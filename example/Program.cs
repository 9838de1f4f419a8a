// The start: plays the engine's host. It builds in code what the levels hold, wired as a scene's
// inspector would wire them, and runs the stand-in's frames: first launch, title, a short free flight.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.RegisterLevel("Title", () => Button("Free", 0.5f, 0.5f, typeof(BtnTitleFree)));
		Host.RegisterLevel("Main", BuildMain);

		new GameObject("Init").AddComponent<Init>();
		Host.RunFrame();
		Console.WriteLine("1. Init: InputMode " + PlayerPrefs.GetInt("InputMode") + ", level " + Application.loadedLevelName);

		// The mouse released over the free-flight button, then one frame over it.
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		Input.ReleaseMouseButton();
		Host.RunFrames(3);
		Console.WriteLine("2. Title: free flight clicked, level " + Application.loadedLevelName);

		Host.RunFrames(2);
		GameObject heli = GameObject.FindWithTag("Player");
		Rotor rotor = heli.GetComponentInChildren<Rotor>();
		Console.WriteLine("3. Main: " + heli.name + " spawned at height " + heli.transform.position.y.ToString("F2"));

		// The throttle stick is on the right in modes 0 and 2, else on the left; the mouse holds it up.
		int mode = PlayerPrefs.GetInt("InputMode");
		float x = Screen.width * (mode == 0 || mode == 2 ? 0.9f : 0.1f);
		Input.mousePosition = new Vector3(x, Screen.height * 0.49f, 0);
		Input.SetMouseButton(true);
		Console.WriteLine("4. Flight: throttle stick held up");
		for (int i = 1; i <= 12; i++) {
			if (i == 7) {
				// The throttle stick stays where it is left, so it is pulled down before it is let go.
				Input.mousePosition = new Vector3(x, 0, 0);
				Host.RunFrame();
				Input.SetMouseButton(false);
				Console.WriteLine("   throttle stick pulled down and let go");
			}
			Host.RunSeconds(0.5f);
			Console.WriteLine(string.Format("   {0,4:F1} s  height {1,7:F2}  rotor {2:F2}  volume {3:F2}",
				i * 0.5f, heli.transform.position.y, rotor.GetRotSpeed(), heli.audio.volume));
		}
	}

	static void BuildMain()
	{
		GameObject room = new GameObject("Room");
		room.AddComponent<Renderer>().material = new Material();
		Host.RegisterResource("Room", Host.MakeAsset(room));

		GameObject kit = new GameObject("Heli");
		kit.tag = "Player";
		kit.AddComponent<HeliInfo>();
		kit.AddComponent<Rigidbody>();
		kit.AddComponent<AudioSource>();
		InputHeli inputHeli = kit.AddComponent<InputHeli>();
		kit.AddComponent<SetCamera>();
		Rotor rotor = Child("Rotor", kit.transform).AddComponent<Rotor>();
		rotor._inputHeliObj = kit;
		rotor._axis = Vector3.up;
		rotor._speedRatio = 1;
		rotor._brake = 0.05f;
		rotor._models = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			rotor._models[i] = Child("Model" + i, rotor.transform);
			rotor._models[i].SetActive(i == 0);
		}
		inputHeli._objRotor = rotor.gameObject;
		Host.RegisterResource("Heli", Host.MakeAsset(kit));

		StageLoader stage = new GameObject("StageLoader").AddComponent<StageLoader>();
		stage._resHeli = new[] { "Heli" };
		stage._resRoom = new[] { "Room" };

		GameObject input = new GameObject("Input");
		input.tag = "Input";
		InputConverter conv = input.AddComponent<InputConverter>();
		conv._left = Lever("LeverLeft", input.transform, false);
		conv._right = Lever("LeverRight", input.transform, true);
		conv._iconAil = Tex("IconAil", input.transform, false);
		conv._iconEle = Tex("IconEle", input.transform, false);
		conv._iconRud = Tex("IconRud", input.transform, false);
		conv._iconThr = Tex("IconThr", input.transform, false);
		conv._iconXmv = Tex("IconXmv", input.transform, false);
		conv._btnExModeTrue = ExMode("ExModeOn", 0.9f, false, input);
		conv._btnExModeFalse = ExMode("ExModeOff", 0.8f, true, input);

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 1, 0);
		cam.AddComponent<Camera>();
		CameraTrace trace = cam.AddComponent<CameraTrace>();
		trace._zoomSpeed = 30;
		trace._zoomFov = new float[] { 35, 25, 15 };
	}

	static GameObject Child(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	static GameObject Tex(string name, Transform parent, bool active)
	{
		GameObject go = Child(name, parent);
		go.AddComponent<GUITexture>().texture = new Texture();
		go.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		go.SetActive(active);
		return go;
	}

	static GameObject Lever(string name, Transform parent, bool isRight)
	{
		Lever lever = Child(name, parent).AddComponent<Lever>();
		lever._isRight = isRight;
		lever._texFrame = Tex("Frame", lever.transform, true);
		lever._texLever = Tex("Lever", lever.transform, true);
		lever._texLineHori = Tex("LineHori", lever.transform, true);
		lever._texLineVert = Tex("LineVert", lever.transform, true);
		return lever.gameObject;
	}

	static GameObject ExMode(string name, float y, bool value, GameObject input)
	{
		BtnExMode btn = Button(name, 0.9f, y, typeof(BtnExMode)).GetComponent<BtnExMode>();
		btn._input = input;
		btn._exModeValue = value;
		return btn.gameObject;
	}

	// An IdlButton at (x, y), in fractions of the screen, with its textures, images and text.
	static GameObject Button(string name, float x, float y, Type script)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		IdlButton button = go.AddComponent<IdlButton>();
		button._texNormal = Tex("Normal", go.transform, true);
		button._texActive = Tex("Active", go.transform, false);
		button._texHover = Tex("Hover", go.transform, false);
		button._texDisable = Tex("Disable", go.transform, false);
		button._image = Tex("Image", go.transform, true);
		button._imageJp = Tex("ImageJp", go.transform, false);
		button._text = Child("Text", go.transform);
		button._text.AddComponent<GUIText>();
		button._txtEng = name;
		go.AddComponent(script);
		return go;
	}
}
