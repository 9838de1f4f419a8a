/*
 * Drives the tutorial-stage components through a simulated engine host. Trigger and collision
 * messages are sent by hand, and time is stepped in seconds or frames. Each check then looks at
 * which of four shared materials a renderer carries and which texture the shared timer shows. Each
 * test builds its objects with the helpers at the bottom and runs a frame before the first
 * contact. xUnit makes a fresh instance per test, so materials and timer never carry over between
 * tests. Positions are compared within 0.01 units.
 */
using System;
using UnityEngine;
using Xunit;

public class TutorialTests : EngineTest
{
	// By state: disabled, waiting (OFF, NEXT), held (ON, HIT), cleared.
	readonly Material Dis = new Material(), Off = new Material(), On = new Material(), Clr = new Material();
	readonly TimerTexture timer;

	// Every scene holds the "Timer" object.
	public TutorialTests()
	{
		// Eleven textures, indices 0 to 10, are the timer's progress images; tests expect image 10
		// at a clear, and Shows(-1) stands for the off texture.
		timer = Make<TimerTexture>("timer");
		timer.tag = "Timer";
		timer._obj = Tex("image", timer.transform);
		timer._texOff = new Texture();
		for (int i = 0; i < 11; i++) {
			timer._tex[i] = new Texture();
		}
	}

	[Fact]
	public void DemoOrbitsFliesFadesAndLoadsTheTutorial()
	{
		// With CameraReverse at 1 the test expects mirrored x: the fly's flat-tangent midpoint
		// (2,0,1) of its first segment is read back as (-2,0,1), and the doll at (3,1,0) as
		// (-3,1,0).
		PlayerPrefs.SetInt("CameraReverse", 1);
		Fade fadeIn = Fade(""), fadeOut = Fade("Tutorial01");
		fadeOut.gameObject.SetActive(false);
		var orbit = Make<DemoCamera>("orbit");
		orbit.transform.position = V(10, 0, 0);
		orbit._speed = 90;
		orbit._time = 2;
		orbit._fadeout = fadeOut.gameObject;
		var fly = Fly(V(0, 0, 1), V(0, 0, 0), V(4, 0, 2));
		fly._lastReverse = true;
		GameObject flag = fly._fadeout = new GameObject("flag");
		flag.SetActive(false);
		Transform doll = Make<PlayerDoll>("doll").transform;
		doll.position = V(3, 1, 0);
		Host.RunSeconds(0.5f);
		// Orbiting at 90 degrees a second for 0.5 s turns (10,0,0) by 45 degrees about the origin,
		// giving (10cos45, 0, -10sin45) = (7.071, 0, -7.071).
		Near(V(7.071f, 0, -7.071f), orbit.transform.position);
		Near(V(-2, 0, 1), fly.transform.position);
		// From (-2,0,1) the target (0,0,1) lies straight along +x, hence forward (1,0,0).
		Near(V(1, 0, 0), fly.transform.forward);
		Near(V(-3, 1, 0), doll.position);
		Assert.Equal(0.5f, fadeIn.guiTexture.color.a, 3);
		Host.RunSeconds(0.6f);
		// By 1.1 s the fade-in object is destroyed and the fly has passed its last point and
		// switched on its flag. The orbit, with _time 2, has not yet shown fadeOut.
		Assert.True(fadeIn == null && flag.activeSelf && !fadeOut.gameObject.activeSelf);
		Near(V(-4, 0, 2), fly.transform.position);
		Host.RunSeconds(1);
		// At 2.1 s the orbit's two seconds are up and fadeOut is active; the level load is
		// expected about a second later.
		Assert.True(fadeOut.gameObject.activeSelf);
		Host.RunSeconds(1.1f);
		Assert.Equal("Tutorial01", Application.loadedLevelName);
	}

	[Fact]
	public void BalloonClearsAndWindsMoveHelicopters()
	{
		GameObject player = Tagged("Player");
		var b = Balloon();
		b._selfDestroy = true;
		var u = Under<Tutorial01UnderBeam>(b);
		u._matOff = Off; u._matOn = On; u._matClear = Clr;
		// One frame runs before any contact, and the balloon and its under-beam are expected to
		// show Off.
		Host.RunFrame();
		Mats(Off, b, u);
		In(b, player);
		Host.RunSeconds(1.1f);
		Mats(On, b, u);
		// 1.1 s of a 5 s clear time is 22 percent, shown as image 2 of the 0 to 10 range.
		Shows(2);
		Host.RunSeconds(4);
		Mats(Clr, b);
		Shows(10);
		// With _selfDestroy set the balloon is gone after clearing, and the clear effect prefab
		// was instantiated as "fx(Clone)".
		Assert.True(b == null && GameObject.Find("fx(Clone)"));

		// A joypad at rest; no lift, no gravity: only the wind moves the helicopters.
		PlayerPrefs.SetInt("InputMode", 4);
		// Axes 0 to 5 are each calibrated from -1 to 1 for the joypad input mode.
		for (int i = 0; i < 6; i++) {
			PlayerPrefs.SetFloat("calibration_" + i + "_min", -1);
			PlayerPrefs.SetFloat("calibration_" + i + "_max", 1);
		}
		var input = Make<InputConverter>("input");
		input.tag = "Input";
		// One placeholder object fills all four GameObject fields of the converter.
		input._right = input._left = input._btnExModeTrue = input._btnExModeFalse = new GameObject();
		// Each helicopter carries a different wind component; Moved below expects 01 to shift only
		// y, 03 only z and 09 only x.
		Transform up = Heli(typeof(Tutorial01Wind)), ahead = Heli(typeof(Tutorial03Wind)), side = Heli(typeof(Tutorial09Wind));
		var turn = Make<Tutorial02Wind>("turn").transform;
		bool right = false, left = false;
		// Steps frames until 20 s of game time, recording whether the turner's forward.x ever rose
		// or fell from one frame to the next; both must happen.
		for (float last = 0; Time.time < 20; last = turn.forward.x) {
			Host.RunFrame();
			right |= turn.forward.x > last;
			left |= turn.forward.x < last;
		}
		Moved(up, false, true, false);
		Moved(ahead, false, false, true);
		Moved(side, true, false, false);
		Assert.True(right && left);
	}

	[Fact]
	public void BeamBoardsClearInTurnAndBeamStretches()
	{
		GameObject beam = Tagged("Beam"), power = Tagged("Power");
		// first starts as NEXT; second starts at the enum's zero value, which the test expects to
		// show Dis.
		Tutorial04Board first = Board(true), second = Board(false);
		first._nextTarget = second.gameObject;
		first._prefabClear = Asset("fx");
		first._effectBomb = Asset("bomb");
		first.transform.position = V(0, 5, 0);
		var u = Under<Tutorial09UnderBeam>(first);
		u._matDisable = Dis; u._matNext = Off; u._matHit = On; u._matClear = Clr;
		var below = Make<UnderBeam>("below");
		below._object = first.gameObject;
		below.transform.localScale = V(1, 1, 100);
		var heli = Make<Tutorial06Beam>("heli");
		heli._heliObj = heli.gameObject;
		heli.transform.localScale = V(2, 2, 2);
		Transform ray = (heli._Beam = new GameObject("ray")).transform;
		ray.parent = heli.transform;
		power.transform.position = V(0, -10, 0);
		Host.RunFrame();
		// Beam enters second before first; the assertions expect second to ignore it and stay Dis.
		In(second, beam);
		In(first, beam);
		Host.RunSeconds(1.1f);
		Mats(On, first, u);
		Mats(Dis, second);
		Shows(2);
		// Leaving the beam drops first back to Off and the timer to its off texture.
		Out(first, beam);
		Host.RunFrame();
		Mats(Off, first, u);
		Shows(-1);
		In(first, beam);
		// Re-entering restarts the hold; 5.1 s later first is cleared and second has become Off as
		// the next board.
		Host.RunSeconds(5.1f);
		Mats(Clr, first, u);
		Mats(Off, second);
		Shows(10);
		Assert.True(GameObject.Find("fx(Clone)"));
		// The bomb effect is expected at the board's position (0,5,0).
		Near(V(0, 5, 0), GameObject.Find("bomb(Clone)").transform.position);
		Near(V(0, -45, 0), below.transform.position);
		// Entering the Power trigger sets the heli's ray z scale to 5.25; leaving restores 100.
		In(heli, power);
		Assert.Equal(5.25f, ray.localScale.z, 4);
		Out(heli, power);
		Assert.Equal(100, ray.localScale.z);
	}

	[Fact]
	public void RefereesClearHeldTargetsAndHandOver()
	{
		GameObject heli = Tagged("Heli");
		// a and c start OFF; b and d start at the zero state until a hand-over reaches them.
		Tutorial06Target[] a = Targets(true), b = Targets(false), c = Targets(true), d = Targets(false);
		var u = Under<Tutorial06UnderBeam>(a[0]);
		u._matOff = Off; u._matOn = On; u._matClear = Clr;
		Tutorial06Referee first = Referee(a), next = Referee(b);
		first._prefabClearEffect = Asset("fx");
		first._nextReferee = next.gameObject;
		// next starts inactive, so only first is expected to count its targets until it clears.
		next._active = false;
		Tutorial14Referee now = Make<Tutorial14Referee>("now"), then = Make<Tutorial14Referee>("then");
		now._targetsObject = Array.ConvertAll(c, t => t.gameObject);
		then._targetsObject = Array.ConvertAll(d, t => t.gameObject);
		now._clearTime = then._clearTime = 2;
		now._nextReferee = then.gameObject;
		now._beam = new GameObject();
		then._beam = new GameObject();
		// then starts inactive with its beam hidden; the hand-over is expected to swap which beam
		// is active.
		then._beam.SetActive(then._active = false);
		Host.RunFrame();
		In(a[0], heli);
		Host.RunFrame();
		Mats(On, a[0], u);
		Mats(Off, a[1]);
		// Holding one target alone does not clear; Hold enters both and waits 2.1 s, past the 2 s
		// _clearTime.
		Out(a[0], heli);
		Host.RunFrame();
		Mats(Off, a[0], u);
		Hold(heli, a);
		Mats(Clr, a[0], a[1], u);
		Mats(Off, b[0], b[1]);
		Assert.True(GameObject.Find("fx(Clone)"));
		Hold(heli, c);
		Mats(Clr, c[0], c[1]);
		// After now clears, then's first target is expected On and its second Off.
		Mats(On, d[0]);
		Mats(Off, d[1]);
		Assert.True(!now._beam.activeSelf && then._beam.activeSelf);
	}

	[Fact]
	public void PortsLandRingsPassArrowBobsAndBounderWobbles()
	{
		GameObject player = Tagged("Player");
		player.transform.position = V(0, 1, 0);
		Tutorial08Port port = Port(true), next = Port(false);
		port._nextPort = next.gameObject;
		port._prefabClear = Asset("fx");
		Tutorial16Ring ring = Ring(true), after = Ring(false);
		ring._nextRing = after.gameObject;
		ring._prefabClear = Asset("passed");
		var points = Points(ring);
		var center = Make<Tutorial16BoundCenter>("center");
		Transform model = (center._model = new GameObject("model")).transform;
		Make<Tutorial16Bounder>("bounder")._boundCenter = center.gameObject;
		Host.RunFrame();
		// The player at (0,1,0) sits on top of the port: one second of contact shows On, a
		// collision exit resets to Off, and 2.1 s unbroken clears it.
		Touch(port, player, 1);
		Mats(On, port);
		port.SendMessage("OnCollisionExit", new Collision(player));
		Mats(Off, port);
		Touch(port, player, 2.1f);
		Mats(Clr, port);
		Mats(Off, next);
		Assert.True(GameObject.Find("fx(Clone)"));

		// Only the NEXT ring shows its arrow.
		Assert.True(ring._arrow.activeSelf && !after._arrow.activeSelf);
		// Passing front, center and back in order clears the ring and moves the arrow to after.
		foreach (Tutorial16CheckPoint point in points) {
			In(point, player);
		}
		Mats(Clr, ring._renderer.transform);
		Mats(Off, after._renderer.transform);
		Assert.True(!ring._arrow.activeSelf && after._arrow.activeSelf && GameObject.Find("passed(Clone)"));

		Transform arrow = Make<Tutorial16Arrow>("arrow").transform;
		arrow.localPosition = V(0, 0, 1);
		// The arrow bobs along local z: 1.5 at 0.5 s and back to 1 at 1 s.
		Host.RunSeconds(0.5f);
		Assert.Equal(1.5f, arrow.localPosition.z, 2);
		Host.RunSeconds(0.5f);
		Assert.Equal(1, arrow.localPosition.z, 2);

		// A hit from (1,1,1) is expected to turn the model away from forward within three frames
		// and settle it back within a further 0.3 s.
		player.transform.position = V(1, 1, 1);
		GameObject.Find("bounder").SendMessage("OnCollisionEnter", new Collision(player));
		Host.RunFrames(3);
		Assert.NotEqual(V(0, 0, 1), model.forward);
		Host.RunSeconds(0.3f);
		Assert.Equal(V(0, 0, 1), model.forward);
	}

	[Fact]
	public void ClearFlagsTutorialAndRestartReloads()
	{
		int built = 0;
		GameObject flag = null;
		// Registered builders run when their level loads; the Tutorial01 button's flag is the one
		// checked.
		Host.RegisterLevel("SelectTutorial", () => {
			var button = Make<BtnLoadTutorial>("button");
			button._level = "Tutorial01";
			(flag = button._clearFlag = new GameObject("flag")).SetActive(false);
		});
		Host.RegisterLevel("Tutorial01", () => {
			built++;
			Make<RestartTimer>("restart")._secound = 2;
		});
		// CurrentTutorial names the tutorial whose select button's clear flag is expected to turn
		// on.
		PlayerPrefs.SetString("CurrentTutorial", "Tutorial01");
		Make<ClearEffect>("clear");
		// The ClearEffect has loaded nothing at 4.9 s but has loaded SelectTutorial by 5.2 s.
		Host.RunSeconds(4.9f);
		Assert.Equal("", Application.loadedLevelName);
		Host.RunSeconds(0.3f);
		Assert.Equal("SelectTutorial", Application.loadedLevelName);
		Assert.True(flag.activeSelf);

		// RestartTimer with _secound 2 reloads the level: one build counted at 1.9 s, a second
		// after 2.1 s.
		Application.LoadLevel("Tutorial01");
		Host.RunSeconds(1.9f);
		Assert.Equal(1, built);
		Host.RunSeconds(0.2f);
		Assert.Equal(2, built);
	}

	[Fact]
	public void HoldBrokenAndRestartedCountsFromTheNewStart()
	{
		GameObject player = Tagged("Player");
		var b = Balloon();
		var port = Port(true);
		Host.RunFrame();
		In(b, player);
		// 3 s of a 5 s hold, then an exit: the balloon is back to Off and the timer off.
		Host.RunSeconds(3);
		Out(b, player);
		Mats(Off, b);
		Shows(-1);
		// Counting restarts from this entry: On after 3 s, cleared at 5.1 s.
		In(b, player);
		Host.RunSeconds(3);
		Mats(On, b);
		Host.RunSeconds(2.1f);
		Mats(Clr, b);

		// On top, a side contact, on top, a tilted contact, on top: each break restarts the 2 s.
		Transform p = player.transform;
		p.position = V(0, 1, 0);
		// Each 1.5 s stretch stays under the 2 s needed; each 0.02 s touch is a single frame of
		// broken contact.
		Touch(port, player, 1.5f);
		p.position = V(2, 0, 0);
		Touch(port, player, 0.02f);
		Mats(Off, port);
		p.position = V(0, 1, 0);
		Touch(port, player, 1.5f);
		p.rotation = Quaternion.Euler(V(10, 0, 0));
		Touch(port, player, 0.02f);
		Mats(Off, port);
		p.rotation = Quaternion.identity;
		// Only this last stretch, 1.5 + 0.6 = 2.1 s, runs long enough to clear.
		Touch(port, player, 1.5f);
		Mats(On, port);
		Touch(port, player, 0.6f);
		Mats(Clr, port);
	}

	[Fact]
	public void TimerScalesToClearTimesOfPartSeconds()
	{
		GameObject player = Tagged("Player");
		var b = Balloon();
		b._clearTime = 1.5f;
		Host.RunFrame();
		In(b, player);
		Host.RunSeconds(1.15f);
		// 1.15 / 1.5 * 10 = 7.67, shown as image 7.
		Shows(7);
		Host.RunSeconds(0.4f);
		Mats(Clr, b);
		Shows(10);
		var half = Balloon();
		half._clearTime = 0.5f;
		Host.RunFrame();
		In(half, player);
		Host.RunSeconds(0.33f);
		// 0.33 / 0.5 * 10 = 6.6, shown as image 6.
		Shows(6);
	}

	[Fact]
	public void RingIgnoresCheckPointsOutOfOrder()
	{
		GameObject player = Tagged("Player");
		var ring = Ring(true);
		Tutorial08Port port = Port(false);
		ring._nextRing = port.gameObject;
		var points = Points(ring);
		Host.RunFrame();
		// 2 and 1 before 0 are ignored and 0 is accepted; the trailing 2 skips 1, so the ring
		// stays uncleared and the port stays Dis.
		foreach (int i in new[] { 2, 1, 0, 2 }) {
			In(points[i], player);
		}
		Mats(Off, ring._renderer.transform);
		Mats(Dis, port);
		// From point 0 the ring takes 1 and then 2 and clears, making the port next.
		In(points[1], player);
		In(points[2], player);
		Mats(Clr, ring._renderer.transform);
		Mats(Off, port);
	}

	[Fact]
	public void RefereeWithATargetStillOffDoesNotClear()
	{
		GameObject heli = Tagged("Heli");
		var t = Targets(true);
		Referee(t);
		Host.RunFrame();
		// One target is held for 2.1 s while the other is still Off, so nothing clears and the
		// timer stays off.
		In(t[0], heli);
		Host.RunSeconds(2.1f);
		Mats(On, t[0]);
		Mats(Off, t[1]);
		Shows(-1);
		Hold(heli, t);
		Mats(Clr, t[0], t[1]);
		Shows(10);
	}

	[Fact]
	public void HermiteCurvePassesThroughItsPoints()
	{
		var fly = Fly(V(0, 0, 0), V(0, 0, 0), V(2, 1, 0), V(4, 0, 3));
		// With non-flat tangents the curve still passes each point at the end of its one-second
		// segment.
		fly._dirArray = new[] { V(3, 0, 0), V(0, 4, 0), V(1, 1, 1) };
		Host.RunSeconds(1);
		Near(V(2, 1, 0), fly.transform.position);
		Host.RunSeconds(1.1f);
		Near(V(4, 0, 3), fly.transform.position);
	}

	// A second a segment, flat tangents.
	static Hermite Fly(Vector3 target, params Vector3[] points)
	{
		Hermite fly = Make<Hermite>("fly");
		fly._target = target;
		fly._posArray = points;
		// Both arrays are sized to the points, so every point has a tangent and a duration.
		fly._dirArray = new Vector3[points.Length];
		fly._timeArray = Array.ConvertAll(points, p => 1f);
		return fly;
	}

	static Fade Fade(string level)
	{
		Fade fade = Make<Fade>("fade");
		// The GUITexture supplies the colour whose alpha the demo test reads; _endColor is opaque
		// black.
		fade.gameObject.AddComponent<GUITexture>();
		fade._endColor = new Color(0, 0, 0, 1);
		fade._loadLevel = level;
		return fade;
	}

	void Shows(int image)
	{
		// Assert.Same compares references; a negative index selects the off texture.
		Assert.Same(image < 0 ? timer._texOff : timer._tex[image], timer._obj.guiTexture.texture);
	}

	Tutorial01Balloon Balloon()
	{
		Tutorial01Balloon b = Rend<Tutorial01Balloon>();
		b._matOff = Off; b._matOn = On; b._matClear = Clr;
		// Tests that need another clear time overwrite it after the call.
		b._clearTime = 5;
		b._prefabClearEffect = Asset("fx");
		return b;
	}

	static Transform Heli(Type wind)
	{
		InputHeli heli = Make<InputHeli>("heli");
		GameObject go = heli.gameObject;
		heli._throttle = 0;
		go.AddComponent<Rigidbody>().useGravity = false;
		go.AddComponent<AudioSource>();
		go.AddComponent(wind);
		return go.transform;
	}

	static void Moved(Transform t, bool x, bool y, bool z)
	{
		// Checks only which axes left zero, not by how much; every helicopter starts at the
		// origin.
		Assert.Equal(new[] { x, y, z }, new[] { t.position.x != 0, t.position.y != 0, t.position.z != 0 });
	}

	Tutorial04Board Board(bool next)
	{
		Tutorial04Board b = Rend<Tutorial04Board>();
		b._state = next ? Tutorial04Board.STATE.NEXT : 0;
		b._matDisable = Dis; b._matNext = Off; b._matHit = On; b._matClear = Clr;
		return b;
	}

	Tutorial06Target[] Targets(bool off)
	{
		Tutorial06Target[] targets = { Rend<Tutorial06Target>(), Rend<Tutorial06Target>() };
		foreach (Tutorial06Target t in targets) {
			t._state = off ? Tutorial06Target.STATE.OFF : 0;
			t._tag = "Heli";
			t._matDisable = Dis; t._matOff = Off; t._matOn = On; t._matClear = Clr;
		}
		return targets;
	}

	static Tutorial06Referee Referee(Tutorial06Target[] targets)
	{
		Tutorial06Referee referee = Make<Tutorial06Referee>("referee");
		referee._targetsObject = Array.ConvertAll(targets, t => t.gameObject);
		referee._clearTime = 2;
		return referee;
	}

	static void Hold(GameObject other, Tutorial06Target[] targets)
	{
		foreach (Tutorial06Target t in targets) {
			In(t, other);
		}
		// 2.1 s is just past the 2 s _clearTime that Referee sets.
		Host.RunSeconds(2.1f);
	}

	Tutorial08Port Port(bool next)
	{
		Tutorial08Port p = Rend<Tutorial08Port>();
		p._state = next ? Tutorial08Port.STATE.NEXT : 0;
		p._matDisable = Dis; p._matNext = Off; p._matHit = On; p._matClear = Clr;
		return p;
	}

	Tutorial16Ring Ring(bool next)
	{
		Tutorial16Ring r = Make<Tutorial16Ring>("ring");
		r._state = next ? Tutorial16Ring.STATE.NEXT : 0;
		r._matDisable = Dis; r._matNext = Off; r._matClear = Clr;
		// The renderer sits on a separate "model" object, so ring materials are checked through
		// _renderer.transform.
		r._renderer = Make<Renderer>("model").gameObject;
		r._arrow = new GameObject("arrow");
		return r;
	}

	// Front, center and back check points of the ring.
	static Tutorial16CheckPoint[] Points(Tutorial16Ring ring)
	{
		return Array.ConvertAll(new[] { 0, 1, 2 }, i => {
			var p = Make<Tutorial16CheckPoint>("point");
			p._ringObj = ring.gameObject;
			// The array index becomes the CHECK_POINT value.
			p._point = (Tutorial16Ring.CHECK_POINT)i;
			return p;
		});
	}

	// The contact, reported once a frame.
	static void Touch(Component c, GameObject other, float seconds)
	{
		// Seconds become Math.Round(seconds * 50) contacts with one frame after each: 2.1 s gives
		// 105, 0.02 s gives one.
		for (int i = 0; i < Math.Round(seconds * 50); i++) {
			c.SendMessage("OnCollisionStay", new Collision(other));
			Host.RunFrame();
		}
	}

	static T Rend<T>() where T : Component
	{
		T c = Make<T>(typeof(T).Name);
		// Every checked component needs a Renderer so Mats can read its material.
		c.gameObject.AddComponent<Renderer>();
		return c;
	}

	static T Under<T>(Component parent) where T : Component
	{
		T c = Rend<T>();
		// The child renderer is parented under the tested object.
		c.transform.parent = parent.transform;
		return c;
	}

	static GameObject Tagged(string tag)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		// In and Out pass this Collider with their trigger messages.
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Asset(string name)
	{
		// Instances of an asset show up as its name plus "(Clone)", which the tests find by name.
		return Host.MakeAsset(new GameObject(name));
	}

	static void In(Component c, GameObject other)
	{
		c.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	static void Out(Component c, GameObject other)
	{
		c.SendMessage("OnTriggerExit", other.GetComponent<Collider>());
	}

	static void Mats(Material m, params Component[] cs)
	{
		foreach (Component c in cs) {
			// Reference identity with the fixture materials decides the state.
			Assert.Same(m, c.renderer.material);
		}
	}

	static Vector3 V(float x, float y, float z)
	{
		return new Vector3(x, y, z);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Passes when the two vectors lie within 0.01 units of each other.
		Assert.True((expected - actual).magnitude < 0.01f);
	}
}
