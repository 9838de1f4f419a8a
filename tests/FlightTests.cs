/*
 * Runs the helicopter flight scene frame by frame through the EngineTest host. Helpers build an
 * InputConverter tagged Input with two Lever sticks, an InputHeli tagged Player with a rigidbody
 * and audio, a Rotor, a traced camera and buttons. Tests then feed synthetic touches, mouse input
 * or PlayerPrefs and read back several results: stick values, rigidbody motion, rotor and audio
 * state, camera aim and zoom, and the pushes from contact components. Each test steps a frame
 * before its first T, so the lever frame's pixelInset is laid out when T reads it. Hold then sets
 * touches and steps one frame.
 */
using UnityEngine;
using Xunit;

public class FlightTests : EngineTest
{
	/// <summary>
	/// Selected ids index the resource name arrays, so id 1 picks room1 and heli1. The spawned
	/// clone is expected at z 5 and takes its bomb flag from BombEnable.
	/// </summary>
	[Fact]
	public void StageSpawnsStoredRoomAndHeliWithBombOption()
	{
		Host.RegisterResource("room1", Host.MakeAsset(new GameObject("room1")));
		GameObject kit = Heli().gameObject;
		kit.AddComponent<HeliInfo>();
		Host.RegisterResource("heli1", Host.MakeAsset(kit));
		PlayerPrefs.SetInt("SelectRoomId", 1);
		PlayerPrefs.SetInt("SelectHeliId", 1);
		PlayerPrefs.SetInt("BombEnable", 1);
		StageLoader stage = Make<StageLoader>("stage");
		stage._resRoom = new[] { "room0", "room1" };
		stage._resHeli = new[] { "heli0", "heli1" };
		Host.RunFrame();
		Assert.NotNull(GameObject.Find("room1(Clone)"));
		// Clone names follow the asset object names, so the kit built by Heli() appears as
		// heli(Clone).
		InputHeli heli = GameObject.Find("heli(Clone)").GetComponent<InputHeli>();
		Assert.Equal(5, heli.transform.position.z);
		Assert.True(heli._bombEnable);
	}

	[Fact]
	public void SticksFollowTouchAndMouseThrottleKeepsItsY()
	{
		// At 100 dpi the lever frame is expected to be 120 px wide. That also sets the touch range
		// T uses: 120 × 0.425 = 51 px from the frame centre for a full deflection.
		Screen.dpi = 100;
		InputConverter input = Sticks(0);
		Host.RunFrame();
		Assert.Equal(120, input._right.GetComponent<Lever>()._texFrame.guiTexture.pixelInset.width, 3);
		// Mode 0 maps right x to aileron, right y to throttle and left x to rudder. The throttle
		// rests at 0 before any touch.
		Assert.Equal(0, input.GetThrottle());
		// Right y 1 gives throttle 1, since the stick's -1..1 is mapped onto 0..1 as (y + 1) / 2.
		Hold(T(input._right, 0.5f, 1), T(input._left, -1, 0.5f));
		Assert.Equal(0.5f, input.GetAileron(), 3);
		Assert.Equal(1, input.GetThrottle(), 3);
		Assert.Equal(-1, input.GetRudder(), 3);
		// Lifting every finger recentres aileron and rudder but leaves the throttle where it was.
		Hold();
		Assert.Equal(1, input.GetThrottle(), 3);
		Assert.Equal(0, input.GetAileron());
		Assert.Equal(0, input.GetRudder());
		// The mouse drives the left stick as well: pressed at left (0.5, -0.5) in mode 0, it reads
		// as elevator -0.5.
		Input.SetMouseButton(true);
		Input.mousePosition = T(input._left, 0.5f, -0.5f).position;
		Host.RunFrame();
		Assert.Equal(-0.5f, input.GetElevator(), 3);
	}

	[Fact]
	public void NoControlFlagsDisableAxesAndShowIcons()
	{
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		// With aileron and throttle locked, a full right-stick deflection gives aileron 0 and a
		// throttle held at the middle value 0.5. The right lever's horizontal guide line is
		// hidden, and only the icons of the locked axes are placed.
		heli._noAileron = heli._noThrottle = true;
		Host.RunFrame();
		Hold(T(input._right, 1, 1));
		Assert.Equal(0, input.GetAileron());
		Assert.Equal(0.5f, input.GetThrottle());
		Assert.False(input._right.GetComponent<Lever>()._texLineHori.activeSelf);
		Assert.Equal(0.15f, input._iconAil.transform.position.x, 3);
		Assert.Equal(0.23f, input._iconThr.transform.position.x, 3);
		Assert.False(input._iconEle.activeSelf);
	}

	/// <summary>
	/// Every mode gets the same touches, right (0.2, 0.4) and left (-0.6, -0.8), and throttle is (y
	/// + 1) / 2. Modes 0 and 2 take throttle from right y (0.7); modes 1 and 3 take it from left y
	/// (0.1). Aileron comes from right x in modes 0 and 1 and from left x in modes 2 and 3, while
	/// rudder takes the other stick's x.
	/// </summary>
	[Theory]
	[InlineData(0, 0.2f, -0.8f, -0.6f, 0.7f)]
	[InlineData(1, 0.2f, 0.4f, -0.6f, 0.1f)]
	[InlineData(2, -0.6f, -0.8f, 0.2f, 0.7f)]
	[InlineData(3, -0.6f, 0.4f, 0.2f, 0.1f)]
	public void StickModeTable(int mode, float ail, float ele, float rud, float thr)
	{
		InputConverter input = Sticks(mode);
		Host.RunFrame();
		Hold(T(input._right, 0.2f, 0.4f), T(input._left, -0.6f, -0.8f));
		Assert.Equal(ail, input.GetAileron(), 3);
		Assert.Equal(ele, input.GetElevator(), 3);
		Assert.Equal(rud, input.GetRudder(), 3);
		Assert.Equal(thr, input.GetThrottle(), 3);
	}

	[Fact]
	public void ThrottleClimbsSticksTurnAndWindLifts()
	{
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		Host.RunFrame();
		Hold(T(input._right, 0, 1));
		// Half a second at full throttle is expected to lift the heli above 0.4 from its start
		// height 0.
		Host.RunSeconds(0.5f);
		Transform t = heli.transform;
		Assert.True(t.position.y > 0.4f);
		// Aileron, elevator and rudder are all at 0.5. After five frames the right side dips
		// (right.y < 0), the nose drops (forward.y < 0) and it turns toward +x (forward.x > 0).
		Hold(T(input._right, 0.5f, 1), T(input._left, 0.5f, 0.5f));
		Host.RunFrames(5);
		Assert.True(t.right.y < 0 && t.forward.y < 0 && t.forward.x > 0);
		Hold(T(input._right, 0, -1));
		Host.RunSeconds(1);
		// The fall speed after a second at zero throttle is the baseline for the wind check.
		float fall = heli.rigidbody.velocity.y;
		Assert.True(fall < 0);
		// An upward wind of 3 must raise the vertical velocity by more than 4 within one second,
		// compared with that baseline.
		heli.SetWind(new Vector3(0, 3, 0));
		Host.RunSeconds(1);
		Assert.True(heli.rigidbody.velocity.y > fall + 4);
	}

	[Fact]
	public void SelfLevellingRightsATiltedHeli()
	{
		Sticks(0);
		InputHeli heli = Heli();
		// The heli is rolled 30° about the forward axis with no stick input. After one second,
		// up.y above 0.95 means the tilt has dropped below about 18°.
		heli.transform.rotation = Quaternion.AngleAxis(30, Vector3.forward);
		Host.RunSeconds(1);
		Assert.True(heli.transform.up.y > 0.95f);
	}

	[Fact]
	public void RotorSpinsUpSwitchesModelsAndSoundFollows()
	{
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		Rotor rotor = Spin(heli);
		Host.RunFrame();
		Hold(T(input._right, 0, 1));
		Host.RunSeconds(2);
		// Two seconds of full throttle spin the rotor past 0.9 and swap the shown model from index
		// 0 to index 2.
		Assert.True(rotor.GetRotSpeed() > 0.9f);
		Assert.True(rotor._models[2].activeSelf && !rotor._models[0].activeSelf);
		// Audio follows the rotor speed: volume equals it and pitch is speed × 0.25 + 1, so speed
		// 1 gives pitch 1.25.
		Assert.Equal(rotor.GetRotSpeed(), heli.audio.volume, 1);
		Assert.Equal(rotor.GetRotSpeed() * 0.25f + 1, heli.audio.pitch, 1);
		// At zero throttle the rotor brakes to under 0.01 within a second, the still model 0 comes
		// back and the sound fades out.
		Hold(T(input._right, 0, -1));
		Host.RunSeconds(1);
		Assert.True(rotor.GetRotSpeed() < 0.01f && rotor._models[0].activeSelf);
		Assert.True(heli.audio.volume < 0.01f);
	}

	[Fact]
	public void WithoutInputObjectHeliIsSilentAndStill()
	{
		// No object tagged Input exists here. With gravity off, the heli is expected to stay at
		// height 0 and make no sound.
		InputHeli heli = Heli();
		heli.rigidbody.useGravity = false;
		Host.RunSeconds(1);
		Assert.Equal(0, heli.audio.volume);
		Assert.Equal(0, heli.transform.position.y);
	}

	[Fact]
	public void ExModeButtonGives3DThrottleAndSpinningRotor()
	{
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		heli._exMode = InputConverter.EX_MODE_TYPE.EX_3D;
		Rotor rotor = Spin(heli);
		// The button is wired to the InputConverter; a click stores ExMode 1 and shows the exOn
		// icon.
		IdlButton button = Button("ex", 0.5f, 0.9f, typeof(BtnExMode));
		button.GetComponent<BtnExMode>()._input = input.gameObject;
		button.GetComponent<BtnExMode>()._exModeValue = true;
		Host.RunFrame();
		Assert.Equal(0, heli.GetThrottle());
		Click(button);
		Assert.Equal(1, PlayerPrefs.GetInt("ExMode"));
		Assert.True(input._btnExModeTrue.activeSelf);
		// Switching to 3D turns the untouched throttle, 0 before the click, into -1. A centred
		// right stick then gives 0 while the rotor keeps spinning above 0.6.
		Assert.Equal(-1, heli.GetThrottle());
		Hold(T(input._right, 0, 0));
		Host.RunSeconds(2);
		Assert.Equal(0, heli.GetThrottle(), 3);
		Assert.True(rotor.GetRotSpeed() > 0.6f);
	}

	[Fact]
	public void ThrottleCurvePiecesKeepTheSign()
	{
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		heli._exMode = InputConverter.EX_MODE_TYPE.EX_3D;
		// Five curve points split stick 0..1 into four pieces 0.25 wide, and the midpoint of each
		// piece gives the mean of its two points. So 0.125 gives (0 + 0.1) / 2 = 0.05 and 0.875
		// gives (0.6 + 1) / 2 = 0.8. A negative stick mirrors this, so -0.375 gives -0.2.
		heli._thrCurvePad = new[] { 0, 0.1f, 0.3f, 0.6f, 1 };
		// ExMode 1 stored before the first frame puts the input straight into 3D mode, where right
		// y is used over -1..1.
		PlayerPrefs.SetInt("ExMode", 1);
		Host.RunFrame();
		float[] stick = { 0.125f, 0.375f, 0.625f, 0.875f, -0.375f };
		float[] lift = { 0.05f, 0.2f, 0.45f, 0.8f, -0.2f };
		for (int i = 0; i < stick.Length; i++) {
			Hold(T(input._right, 0, stick[i]));
			Assert.Equal(lift[i], heli.GetThrottle(), 3);
		}
	}

	[Fact]
	public void SlowRotorSquaresControlBelow006()
	{
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		Host.RunFrame();
		// Raw throttle 0.05: aileron torque 5 × 0.05², one 0.02 s step.
		Hold(T(input._right, 1, -0.9f));
		Host.RunFrame();
		Assert.Equal(-0.00025f, heli.rigidbody.angularVelocity.z, 6);
		// At -0.88 the throttle is (1 - 0.88) / 2 = 0.06, no longer below the limit. The roll rate
		// then jumps to about the unscaled 5 × 0.02 = 0.1.
		Hold(T(input._right, 1, -0.88f));
		Host.RunFrame();
		Assert.Equal(-0.1f, heli.rigidbody.angularVelocity.z, 2);
	}

	[Fact]
	public void CameraEasesAimAndZoomButtonPicksPresetForNextFlight()
	{
		CameraTrace cam = Cam();
		IdlButton zoom = Button("zoom", 0.5f, 0.9f, typeof(BtnZoom));
		zoom.GetComponent<BtnZoom>()._mode = CameraTrace.MODE.ZOOM_2;
		zoom.GetComponent<BtnZoom>()._modeIndex = 1;
		// The camera traces the object carrying SetCamera, and the first frame is expected to set
		// a field of view of 35.
		GameObject heli = Make<SetCamera>("heli").gameObject;
		heli.transform.position = new Vector3(2, 0, 0);
		Host.RunFrame();
		Assert.Equal(35, cam.camera.fieldOfView);
		// Seen from the camera at (2, 0, -5), the heli at (12, 0, 5) lies along x / z = 1. After
		// one frame the aim has only turned to x / z = 1/3, and the camera position stays put.
		heli.transform.position = new Vector3(12, 0, 5);
		Host.RunFrame();
		Assert.Equal(1 / 3f, cam.transform.forward.x / cam.transform.forward.z, 3);
		Assert.Equal(new Vector3(2, 0, -5), cam.transform.position);
		// The zoom button disables itself and stores its _modeIndex under Zoom. The field of view
		// then moves toward _zoomFov[1] = 40 at 30 per second, which is 0.6 per 0.02 s frame and
		// gives 35.6.
		Click(zoom);
		Assert.False(zoom.IsEnable());
		Assert.Equal(1, PlayerPrefs.GetInt("Zoom"));
		Host.RunFrame();
		Assert.Equal(35.6f, cam.camera.fieldOfView, 3);
		Host.RunSeconds(1);
		Assert.Equal(40, cam.camera.fieldOfView);
		// A fresh camera with CameraZoomInit reads the stored Zoom back, so the next flight starts
		// in ZOOM_2.
		cam.gameObject.SetActive(false);
		cam = Cam();
		cam.gameObject.AddComponent<CameraZoomInit>();
		Host.RunFrame();
		Assert.Equal(CameraTrace.MODE.ZOOM_2, cam._mode);
	}

	[Fact]
	public void CameraReverseFlipsOnAlternateFlights()
	{
		float[] x = new float[3];
		// Each pass stands for a new flight with a new camera starting at x 2. Only the second
		// flight is expected to be mirrored, to -2.
		for (int i = 0; i < 3; i++) {
			CameraTrace cam = Cam();
			Make<SetCamera>("heli");
			Host.RunFrame();
			x[i] = cam.transform.position.x;
			cam.gameObject.SetActive(false);
		}
		Assert.Equal(new[] { 2f, -2f, 2f }, x);
	}

	[Fact]
	public void ResetPutsHeliBackAndRecentresSticks()
	{
		IdlButton reset = Button("reset", 0.5f, 0.9f, typeof(BtnReset));
		InputConverter input = Sticks(0);
		InputHeli heli = Heli();
		Host.RunFrame();
		// The released stick leaves the throttle at 1, so the final 0 shows that reset recentres
		// it.
		Hold(T(input._right, 1, 1));
		Hold();
		Host.RunSeconds(0.5f);
		Click(reset);
		// The heli goes back to its start (0, 0, 5), upright and at rest.
		Assert.Equal(new Vector3(0, 0, 5), heli.transform.position);
		Assert.Equal(Vector3.up, heli.transform.up);
		Assert.Equal(Vector3.zero, heli.rigidbody.velocity);
		Assert.Equal(0, input.GetThrottle());
	}

	[Fact]
	public void ResetWithoutHeliReloadsLevel()
	{
		int builds = 0;
		// The level builder counts builds. Loading Main once makes 1, and a reset with no heli in
		// the scene must load Main again, making 2.
		Host.RegisterLevel("Main", () => { builds++; Button("reset", 0.5f, 0.9f, typeof(BtnReset)); });
		Application.LoadLevel("Main");
		Host.RunFrame();
		Click(GameObject.Find("reset").GetComponent<IdlButton>());
		Assert.Equal(2, builds);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void ContactsPushHeliAndSpawnShockOrBomb()
	{
		InputHeli heli = Heli();
		// The wall push direction is (0, 10, -5) normalized and scaled to speed 5.
		Vector3 wall = new Vector3(0, 10, -5);
		wall.Normalize();
		Assert.Equal(new Vector3(0, 0, 5), Hit(Make<ReflectionAll>("all"), heli));
		ReflectionWall wallHit = Make<ReflectionWall>("wall");
		Assert.Equal(wall * 5, Hit(wallHit, heli));
		// A wall pushes on enter only: staying in contact adds nothing until an exit rearms it.
		Assert.Equal(Vector3.zero, Hit(wallHit, heli, "OnCollisionStay"));
		Hit(wallHit, heli, "OnCollisionExit");
		Assert.Equal(wall * 5, Hit(wallHit, heli, "OnCollisionStay"));
		// The ceiling pushes down at 5 and leaves a shock particle.
		Assert.Equal(new Vector3(0, -5, 0), Hit(Make<ReflectionCeil>("ceil"), heli));
		Assert.NotNull(GameObject.Find("shock(Clone)"));
		// With bombs on, a hit gives no push. Instead the bomb particle spawns and the heli is
		// switched off.
		heli._bombEnable = true;
		Assert.Equal(Vector3.zero, Hit(Make<ReflectionAll>("all"), heli));
		Assert.NotNull(GameObject.Find("bomb(Clone)"));
		Assert.False(heli.gameObject.activeSelf);
	}

	[Fact]
	public void FloorBouncesOnlyWhenTilted45OrMore()
	{
		InputHeli heli = Heli();
		ReflectionFloor floor = Make<ReflectionFloor>("floor");
		// Tilted 40° the heli is left alone, while at 50° it bounces up at 5, so the limit lies
		// between.
		heli.transform.rotation = Quaternion.AngleAxis(40, Vector3.forward);
		Assert.Equal(Vector3.zero, Hit(floor, heli));
		heli.transform.rotation = Quaternion.AngleAxis(50, Vector3.forward);
		Assert.Equal(new Vector3(0, 5, 0), Hit(floor, heli));
	}

	[Fact]
	public void ObjectPushesAwayFromSideAndUpOnlyWhenTiltedOnTop()
	{
		InputHeli heli = Heli();
		ReflectionObject box = Make<ReflectionObject>("box");
		// A box on the -x side of the heli at (0, 0, 5) pushes it toward +x. A box below pushes
		// only once the heli is tilted 50°.
		box.transform.position = new Vector3(-3, 0, 5);
		Assert.Equal(new Vector3(5, 0, 0), Hit(box, heli));
		box.transform.position = new Vector3(0, -3, 5);
		Assert.Equal(Vector3.zero, Hit(box, heli));
		heli.transform.rotation = Quaternion.AngleAxis(50, Vector3.forward);
		Assert.Equal(new Vector3(0, 5, 0), Hit(box, heli));
	}

	[Fact]
	public void CeilPushRepeatsWhileContactStays()
	{
		InputHeli heli = Heli();
		ReflectionCeil ceil = Make<ReflectionCeil>("ceil");
		// Unlike the wall, the ceiling repeats the full downward push on each stay.
		Hit(ceil, heli);
		Assert.Equal(new Vector3(0, -5, 0), Hit(ceil, heli, "OnCollisionStay"));
		Assert.Equal(new Vector3(0, -5, 0), Hit(ceil, heli, "OnCollisionStay"));
	}

	[Fact]
	public void MinimapMarkerMapsObjectByRoomScale()
	{
		GameObject map = new GameObject("map");
		map.tag = "Minimap";
		GameObject room = new GameObject("room");
		room.tag = "Room";
		// The entry's x and z are divided by the room's x and z scale: 5 / 20 = 0.25 and 10 / 40 =
		// 0.25 become the marker's local x and y.
		room.transform.localScale = new Vector3(20, 1, 40);
		GameObject marker = new GameObject("marker");
		marker.AddComponent<MinimapObject>();
		MinimapEntry entry = Make<MinimapEntry>("heli");
		entry._prefab = Host.MakeAsset(marker);
		entry._tex = new Texture();
		entry.transform.position = new Vector3(5, 3, 10);
		// After two frames the marker is expected under the object tagged Minimap.
		Host.RunFrames(2);
		Transform m = GameObject.Find("marker(Clone)").transform;
		Assert.Equal(map.transform, m.parent);
		Assert.Equal(new Vector3(0.25f, 0.25f, 5), m.localPosition);
	}

	[Fact]
	public void ShadowAndTraceFollowAndParticlesAreRemoved()
	{
		SystemInfo.supportsShadows = false;
		// The heli starts inactive and is switched on only after the first frame.
		GameObject heli = Off("heli");
		heli.tag = "Player";
		heli.transform.position = new Vector3(1, 2, 3);
		TraceShadow shadow = Make<TraceShadow>("shadow");
		shadow._object = heli;
		shadow._shadow = Off("blob");
		shadow._floor = 0.1f;
		HeliTrace trace = Make<HeliTrace>("trace");
		Make<ShadowMatrix>("matrix");
		Cam();
		GameObject dies = Particle(0.5f), leaves = Particle(5);
		Host.RunFrame();
		heli.SetActive(true);
		Host.RunSeconds(0.3f);
		Assert.True(shadow._shadow.activeSelf);
		// The blob sits under the heli at floor height 0.1. The trace sits one unit ahead of the
		// heli and 0.1 above it, at (1, 2.1, 4).
		Assert.Equal(new Vector3(1, 0.1f, 3), shadow._shadow.transform.position);
		Assert.Equal(heli.transform.position + Vector3.forward + Vector3.up * 0.1f, trace.transform.position);
		// Destroyed objects compare as false in Unity, so these checks tell whether
		// ParticleAutoDelete removed them.
		Assert.True(dies && leaves);
		leaves.transform.position = new Vector3(50, 0, 5);
		Host.RunSeconds(0.3f);
		// After 0.6 s in total, the 0.5 s particle is gone, and so is the 5 s one once it has been
		// moved to (50, 0, 5).
		Assert.False(dies);
		Assert.False(leaves);
	}

	/// <summary>
	/// Zeroes the heli velocity, sends one collision message to the reflector and returns the
	/// velocity left behind. The result is therefore the push of that single message alone.
	/// </summary>
	private static Vector3 Hit(Component reflector, InputHeli heli, string message = "OnCollisionEnter")
	{
		heli.rigidbody.velocity = Vector3.zero;
		reflector.SendMessage(message, new Collision(heli.gameObject));
		return heli.rigidbody.velocity;
	}

	/// <summary>
	/// Builds a rotor linked to the heli in both directions. Model 0 is shown and models 1 and 2
	/// are hidden, the start state the rotor test checks against.
	/// </summary>
	private static Rotor Spin(InputHeli heli)
	{
		Rotor rotor = Make<Rotor>("rotor");
		rotor._inputHeliObj = heli.gameObject;
		rotor._speedRatio = 1;
		rotor._brake = 0.1f;
		rotor._models = new[] { new GameObject("m0"), Off("m1"), Off("m2") };
		heli._objRotor = rotor.gameObject;
		return rotor;
	}

	/// <summary>
	/// Camera tagged MainCamera at (2, 0, -5) with three zoom fields of view. Tests use the x of 2
	/// to detect mirroring and the fields to detect zoom steps.
	/// </summary>
	private static CameraTrace Cam()
	{
		CameraTrace cam = Make<CameraTrace>("Main Camera");
		cam.tag = "MainCamera";
		cam.gameObject.AddComponent<Camera>();
		cam.transform.position = new Vector3(2, 0, -5);
		cam._zoomSpeed = 30;
		cam._zoomFov = new float[] { 50, 40, 30 };
		return cam;
	}

	/// <summary>
	/// A particle system at (0, 0, 5) lasting life seconds, with ParticleAutoDelete attached.
	/// </summary>
	private static GameObject Particle(float life)
	{
		ParticleSystem p = Make<ParticleSystem>("particle");
		p.duration = life;
		p.transform.position = new Vector3(0, 0, 5);
		p.gameObject.AddComponent<ParticleAutoDelete>();
		return p.gameObject;
	}

	/// <summary>
	/// Heli tagged Player at (0, 0, 5) with a rigidbody and audio. Its shock and bomb prefabs are
	/// assets whose clones the contact tests look up by name.
	/// </summary>
	private static InputHeli Heli()
	{
		InputHeli heli = Make<InputHeli>("heli");
		heli.tag = "Player";
		heli.gameObject.AddComponent<Rigidbody>();
		heli.gameObject.AddComponent<AudioSource>();
		heli.transform.position = new Vector3(0, 0, 5);
		heli._prefabParticleShock = Host.MakeAsset(new GameObject("shock"));
		heli._prefabParticleBomb = Host.MakeAsset(new GameObject("bomb"));
		return heli;
	}

	/// <summary>
	/// InputMode is stored before the InputConverter is made, so the first frame reads that mode.
	/// Icons and ex-mode buttons start inactive so tests can see which ones get shown.
	/// </summary>
	private static InputConverter Sticks(int mode)
	{
		PlayerPrefs.SetInt("InputMode", mode);
		InputConverter input = Make<InputConverter>("Input");
		input.tag = "Input";
		input._right = Lever(true);
		input._left = Lever(false);
		input._iconAil = Off("ail");
		input._iconEle = Off("ele");
		input._iconRud = Off("rud");
		input._iconThr = Off("thr");
		input._iconXmv = Off("xmv");
		input._btnExModeTrue = Off("exOn");
		input._btnExModeFalse = Off("exOff");
		return input;
	}

	/// <summary>
	/// The four lever textures are children of the lever, and _isRight picks the finger id T uses.
	/// </summary>
	private static GameObject Lever(bool right)
	{
		Lever lever = Make<Lever>("lever");
		lever._isRight = right;
		lever._texFrame = Tex("frame", lever.transform);
		lever._texLever = Tex("knob", lever.transform);
		lever._texLineHori = Tex("hori", lever.transform);
		lever._texLineVert = Tex("vert", lever.transform);
		return lever.gameObject;
	}

	private static GameObject Off(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	// A touch at stick position (x, y) in -1..1, read from the lever's drawn frame.
	private static Touch T(GameObject lever, float x, float y)
	{
		// Full deflection is 0.425 of the frame width from its centre. The right lever is touched
		// with finger 1 and the left with finger 0.
		Rect frame = lever.GetComponent<Lever>()._texFrame.guiTexture.pixelInset;
		float range = frame.width * 0.425f;
		Vector2 c = frame.center;
		return new Touch { fingerId = lever.GetComponent<Lever>()._isRight ? 1 : 0, position = new Vector2(c.x + x * range, c.y + y * range) };
	}

	/// <summary>
	/// Replaces all touches with the given ones and steps one frame; passing none lifts every
	/// finger.
	/// </summary>
	private static void Hold(params Touch[] touches)
	{
		Input.touches = touches;
		Host.RunFrame();
	}
}
