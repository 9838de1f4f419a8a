/*
 * Exercises the menu scenes: launch, the title, level loading through a fade, the heli, room and
 * background pickers, wrap-around info lists, touch clicks on buttons, and horizontal and vertical
 * page scrollers. Scenes are registered as builder lambdas with Host.RegisterLevel, so loading a
 * level rebuilds its buttons, and tests then find them again by name. Within these tests, state
 * crosses scenes only through PlayerPrefs. Helpers build asset prefabs carrying an id and a
 * thumbnail named after the object. Input is driven as raw touches, keys followed by 20 frames, or
 * swipes given as fractions of the screen.
 */
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void FirstLaunchStoresInputModeOnceAndLoadsTitle()
	{
		// With nothing stored, a Japanese system gets InputMode 0 and an English one gets 1. A
		// stored mode is kept whatever the language.
		Application.systemLanguage = SystemLanguage.Japanese;
		Assert.Equal(0, Launch());
		Assert.Equal("Title", Application.loadedLevelName);
		PlayerPrefs.SetInt("InputMode", 3);
		Application.systemLanguage = SystemLanguage.English;
		Assert.Equal(3, Launch());
		PlayerPrefs.DeleteAll();
		Assert.Equal(1, Launch());
	}

	[Fact]
	public void TitleButtonsNavigateAndShowSavedThumbnails()
	{
		Application.systemLanguage = SystemLanguage.Japanese;
		// Thumbnails follow the stored ids, heli 6 and room 2. On a Japanese system the _imageJp
		// image is shown instead of _image.
		PlayerPrefs.SetInt("SelectHeliId", 6);
		PlayerPrefs.SetInt("SelectRoomId", 2);
		HeliInfoList helis = Make<HeliInfoList>("helis");
		helis._prefabHeli = new[] { Heli(5), Heli(6) };
		RoomInfoList rooms = Make<RoomInfoList>("rooms");
		rooms._prefabRoom = new[] { Room(1), Room(2) };
		Host.RegisterLevel("Title", () => {
			Btn<BtnTitleFree>("free", .1f);
			Btn<BtnTitleOption>("option", .3f);
			Btn<BtnTitleHeli>("heli", .5f)._heliInfoList = helis.gameObject;
			Btn<BtnTitleRoom>("room", .7f)._roomInfoList = rooms.gameObject;
		});
		Host.RegisterLevel("Option", () => Btn<BtnBack>("back", .5f));
		Host.RegisterLevel("Main", () => Make<HardBackButton>("hard")._tag = "Option");
		Application.LoadLevel("Title");
		Host.RunFrames(2);
		IdlButton heli = Find("heli");
		Assert.Equal("heli6", heli._imageJp.guiTexture.texture.name);
		Assert.Equal("room2", Find("room")._imageJp.guiTexture.texture.name);
		Assert.True(heli._imageJp.activeSelf && !heli._image.activeSelf);
		Click(Find("option"));
		Assert.Equal("Option", Application.loadedLevelName);
		Click(Find("back"));
		Assert.Equal("Title", Application.loadedLevelName);
		Click(Find("free"));
		Assert.Equal("Main", Application.loadedLevelName);
		// In Main, releasing Escape as the hardware back key leads to the level named in the
		// HardBackButton's _tag.
		Input.ReleaseKey(KeyCode.Escape);
		Host.RunFrame();
		Assert.Equal("Option", Application.loadedLevelName);
	}

	[Fact]
	public void LoadLevelLoadsAtOnceOrThroughFade2()
	{
		GameObject fade = new GameObject("fade");
		fade.AddComponent<GUITexture>();
		Fade2 fade2 = fade.AddComponent<Fade2>();
		// A 0.5 s fade whose loading indicator is a child of the fade object.
		fade2._time = .5f;
		fade2._nowloading = new GameObject("loading");
		fade2._nowloading.transform.parent = fade.transform;
		Host.MakeAsset(fade);
		Host.RegisterLevel("Choose", () => {
			BtnLoadLevel faded = Btn<BtnLoadLevel>("faded", .3f);
			faded._level = "Tutorial01";
			faded._fadeout = fade;
		});
		// Without _fadeout the button loads at once. The faded button clones the fade prefab and
		// loads only after the fade-out.
		Btn<BtnLoadLevel>("now", .1f)._level = "Choose";
		Click(Find("now"));
		Assert.Equal("Choose", Application.loadedLevelName);
		Click(Find("faded"));
		Fade2 screen = GameObject.Find("fade(Clone)").GetComponent<Fade2>();
		// At 0.25 s into the 0.5 s fade, alpha is expected about halfway.
		Host.RunSeconds(.25f);
		Assert.InRange(screen.guiTexture.color.a, .3f, .7f);
		// Up to 30 frames are allowed for the level change, and the fade clone must survive it
		// with the loading indicator shown.
		for (int i = 0; i < 30 && Application.loadedLevelName != "Tutorial01"; i++) {
			Host.RunFrame();
		}
		Assert.True(screen._nowloading.activeSelf && screen);
		// After the load the fade runs back. At 0.25 s it is midway with the indicator hidden, and
		// after 0.55 s the object is destroyed.
		Host.RunSeconds(.25f);
		Assert.InRange(screen.guiTexture.color.a, .3f, .7f);
		Assert.False(screen._nowloading.activeSelf);
		Host.RunSeconds(.3f);
		Assert.False(screen);
	}

	[Fact]
	public void HeliSelectPicksWrapsAndStoresTheId()
	{
		// The stored id 6 picks which model is shown first. The shown clone has gravity off and is
		// turned so its forward has an x part.
		PlayerPrefs.SetInt("SelectHeliId", 6);
		HeliInfoList list = Make<HeliInfoList>("list");
		list._prefabHeli = new[] { Heli(5), Heli(6), Heli(7) };
		SelectingHeli sel = Make<SelectingHeli>("sel");
		sel._heliInfoList = list.gameObject;
		BtnSelHeli pick = Btn<BtnSelHeli>("pick", .1f);
		pick._selectingHeli = Btn<BtnSelHeliNext>("next", .3f)._selectingHeli = Btn<BtnSelHeliPrev>("prev", .5f)._selectingHeli = Btn<BtnSelHeliOk>("ok", .7f)._selectingHeli = sel.gameObject;
		Host.RunFrames(2);
		GameObject shown = GameObject.Find("heli6(Clone)");
		Assert.False(shown.rigidbody.useGravity);
		Assert.NotEqual(0f, (shown.transform.rotation * Vector3.forward).x);
		// The pick button shows heli5 in place of heli6 and then disables itself. It shows
		// _texDisable and moves its image to pixel inset y -6.
		Click(Find("pick"));
		IdlButton picked = Find("pick");
		Assert.True(GameObject.Find("heli5(Clone)") && !shown);
		Assert.True(picked._texDisable.activeSelf && !picked.IsEnable());
		Assert.Equal(-6f, picked._image.guiTexture.pixelInset.y);
		// Prev from heli5, the first entry, wraps to heli7 and re-enables pick. Two nexts then go
		// 7 → 5 → 6, and ok stores that id and returns to Title.
		Click(Find("prev"));
		Host.RunFrame();
		Assert.True(GameObject.Find("heli7(Clone)") && picked.IsEnable());
		Click(Find("next"));
		Click(Find("next"));
		Click(Find("ok"));
		Assert.Equal(6, PlayerPrefs.GetInt("SelectHeliId"));
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void RoomSelectLoadsScalesPicksAndStores()
	{
		// Id 1 picks the second resource, b. The shown room is its asset at half scale: (2, 4, 6)
		// becomes (1, 2, 3).
		PlayerPrefs.SetInt("SelectRoomId", 1);
		foreach (string name in new[] { "a", "b" }) {
			GameObject room = new GameObject(name);
			room.transform.localScale = new Vector3(2, 4, 6);
			Host.RegisterResource("Rooms/" + name, Host.MakeAsset(room));
		}
		SelectingRoom sel = Make<SelectingRoom>("sel");
		sel._roomRes = new[] { "Rooms/a", "Rooms/b" };
		Btn<BtnSelRoom>("pick", .1f)._selectingRoom = Btn<BtnSelRoomOk>("ok", .3f)._selectingRoom = sel.gameObject;
		Host.RunFrames(2);
		GameObject shown = GameObject.Find("b(Clone)");
		Assert.Equal(new Vector3(1, 2, 3), shown.transform.localScale);
		Assert.NotEqual(0f, (shown.transform.rotation * Vector3.forward).x);
		Click(Find("pick"));
		Assert.True(GameObject.Find("a(Clone)") && !shown);
		Assert.False(Find("pick").IsEnable());
		// Room ids are list positions here, so picking a stores 0.
		Click(Find("ok"));
		Assert.Equal(0, PlayerPrefs.GetInt("SelectRoomId"));
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void BackSelectShowsFirstWrapsAndStoresTheId()
	{
		// No id is stored, so the first entry, back1, shows. Prev wraps to back3, two nexts reach
		// back2, and SelectBackId changes only on ok, to back2's id 2.
		BackInfoList list = Make<BackInfoList>("list");
		list._prefabBack = new[] { Back(1), Back(2), Back(3) };
		SelectingBack sel = Make<SelectingBack>("sel");
		sel._backInfoList = list.gameObject;
		Btn<BtnSelBackNext>("next", .1f)._selectingBack = Btn<BtnSelBackPrev>("prev", .3f)._selectingBack = Btn<BtnSelBackOk>("ok", .5f)._selectingBack = sel.gameObject;
		Host.RunFrames(2);
		GameObject first = GameObject.Find("back1(Clone)");
		Assert.NotEqual(0f, (first.transform.rotation * Vector3.forward).x);
		Click(Find("prev"));
		Assert.True(GameObject.Find("back3(Clone)") && !first);
		Click(Find("next"));
		Click(Find("next"));
		Assert.True(GameObject.Find("back2(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("SelectBackId"));
		Click(Find("ok"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectBackId"));
	}

	[Fact]
	public void ListsWrapAndFallBackToTheFirstEntry()
	{
		HeliInfoList helis = Make<HeliInfoList>("helis");
		helis._prefabHeli = new[] { Heli(5), Heli(6) };
		RoomInfoList rooms = Make<RoomInfoList>("rooms");
		rooms._prefabRoom = new[] { Room(1), Room(2) };
		BackInfoList backs = Make<BackInfoList>("backs");
		backs._prefabBack = new[] { Back(1), Back(2) };
		// With two entries, next of the last wraps to 0 and prev of the first wraps to 1. An
		// unknown id 9 falls back to index 0.
		Assert.Equal(new[] { 0, 1, 0 }, new[] { helis.NextIndex(1), helis.PrevIndex(0), helis.FindIndexWithId(9) });
		Assert.Equal(new[] { 0, 1, 0 }, new[] { rooms.NextIndex(1), rooms.PrevIndex(0), rooms.FindIndexWithId(9) });
		Assert.Equal(new[] { 0, 1, 0 }, new[] { backs.NextIndex(1), backs.PrevIndex(0), backs.FindIndexWithId(9) });
	}

	[Fact]
	public void TouchClicksButNotAfterDriftingOrLeaving()
	{
		Counter count = Button("b", .5f, .5f, typeof(Counter)).GetComponent<Counter>();
		count.GetComponent<IdlButton>()._texNormal.transform.localScale = new Vector3(.5f, .5f, 1);
		// A touch that begins and ends at the same spot makes the one click. A touch ending at x
		// -1 follows each gesture to release it away from the button.
		Press(640, TouchPhase.Began);
		Press(640, TouchPhase.Ended);
		Press(-1, TouchPhase.Ended);
		Assert.Equal(1, count.clicks);
		// Moving 100 px before the end, or ending at x 1100, gives no click.
		Press(640, TouchPhase.Began);
		Press(740, TouchPhase.Moved);
		Press(740, TouchPhase.Ended);
		Press(640, TouchPhase.Began);
		Press(1100, TouchPhase.Ended);
		Press(-1, TouchPhase.Ended);
		Assert.Equal(1, count.clicks);
	}

	[Fact]
	public void TutorialSelectTurnsPagesAndLoadsTheDemo()
	{
		// Page 1 is stored and Tutorial03 is marked as cleared, with free pages up to 2.
		PlayerPrefs.SetInt("TutorialPage", 1);
		PlayerPrefs.SetInt("Tutorial03", 1);
		Scroller sc = Make<Scroller>("sc");
		sc._pageMaxFree = 2;
		sc._leftArrow = new GameObject("l");
		sc._rightArrow = new GameObject("r");
		BtnArrow arrow = Btn<BtnArrow>("arrow", .1f);
		arrow._dir = -1;
		BtnJumpPage jump = Btn<BtnJumpPage>("jump", .3f);
		jump._page = 2;
		arrow._scrollerObj = jump._scrollerObj = sc.gameObject;
		BtnLoadTutorial load = Btn<BtnLoadTutorial>("load", .5f);
		load._level = "Tutorial03";
		load._clearFlag = new GameObject("flag");
		load._clearFlag.SetActive(false);
		Host.RunFrame();
		// The scroller's x is minus the page, so page 1 sits at -1 and both arrows show.
		Assert.Equal(-1f, sc.transform.position.x);
		Assert.True(load._clearFlag.activeSelf && sc._leftArrow.activeSelf && sc._rightArrow.activeSelf);
		// A swipe of -0.1 screen widths turns to page 2. The new page is stored, the right arrow
		// is hidden, and the jump button for page 2 disables itself.
		Swipe(-.1f, 0);
		Assert.Equal(2, PlayerPrefs.GetInt("TutorialPage"));
		Assert.False(sc._rightArrow.activeSelf || jump.GetComponent<IdlButton>().IsEnable());
		// A 0.04 swipe is too short, so the page stays.
		Swipe(.04f, 0);
		Assert.Equal(-2f, sc.transform.position.x);
		Key(KeyCode.LeftArrow);
		Assert.Equal(1, sc.CurPage());
		// The arrow button with _dir -1 moves back one page, to 0, which hides the left arrow. The
		// jump button then goes straight to page 2.
		Click(Find("arrow"));
		Host.RunFrames(20);
		Assert.Equal(0f, sc.transform.position.x);
		Assert.False(sc._leftArrow.activeSelf);
		Click(Find("jump"));
		Host.RunFrames(20);
		Assert.Equal(2, sc.CurPage());
		// Loading a tutorial stores its name under CurrentTutorial and opens its _demo level.
		Click(Find("load"));
		Assert.Equal("Tutorial03", PlayerPrefs.GetString("CurrentTutorial"));
		Assert.Equal("Tutorial03_demo", Application.loadedLevelName);
	}

	[Fact]
	public void HelpPagesTurnByKeysDragsAndArrows()
	{
		PlayerPrefs.SetInt("Help", 1);
		VerticalScroller vs = Make<VerticalScroller>("vs");
		vs._pageMaxFree = 2;
		vs._prefsName = "Help";
		vs._upArrow = new GameObject("u");
		vs._downArrow = new GameObject("d");
		BtnVerticalArrow up = Btn<BtnVerticalArrow>("up", .1f);
		up._scrollerObj = vs.gameObject;
		up._dir = -1;
		Host.RunFrame();
		// The vertical scroller's y equals the page read from the Help key, so page 1 sits at 1.
		Assert.Equal(1f, vs.transform.position.y);
		// The down key moves to the last page, 2, and hides the down arrow. A downward swipe then
		// turns back one page, which is stored as Help 1.
		Key(KeyCode.DownArrow);
		Assert.Equal(2f, vs.transform.position.y);
		Assert.False(vs._downArrow.activeSelf);
		Swipe(0, -.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Help"));
		Click(Find("up"));
		Host.RunFrames(20);
		Assert.Equal(0f, vs.transform.position.y);
		Assert.Equal(0, PlayerPrefs.GetInt("Help"));
		Assert.False(vs._upArrow.activeSelf);
	}

	[Fact]
	public void HelpScrollGlidesAndEasesBackInItsSizedImage()
	{
		HelpScroll hs = Make<HelpScroll>("hs");
		TexHelpSizer sizer = Make<TexHelpSizer>("image");
		// The sizer is expected to place the image at local y 0.25 from this scale, _ratio and
		// _index.
		sizer.transform.localScale = new Vector3(.5625f, 1, 1);
		sizer._ratio = .5f;
		sizer._index = 1;
		hs._image = sizer.gameObject;
		Host.RunFrame();
		Assert.Equal(.25f, sizer.transform.localPosition.y);
		// A drag of 0.3 screen heights (216 of 720 px) moves the scroll by 0.3. After release it
		// settles at 0.5, and a drag below the start eases back to 0.
		Drag(.3f);
		Assert.Equal(.3f, hs.transform.position.y, 4);
		Input.touches = null;
		Host.RunSeconds(5);
		Assert.InRange(hs.transform.position.y, .49f, .51f);
		Drag(-.9f);
		Input.touches = null;
		Host.RunSeconds(5);
		Assert.InRange(hs.transform.position.y, -.01f, .01f);
	}

	[Fact]
	public void PageJumpsPastEitherEndStayAtTheEnd()
	{
		Scroller sc = Make<Scroller>("sc");
		sc._pageMaxFree = 1;
		sc._leftArrow = sc._rightArrow = new GameObject("a");
		VerticalScroller vs = Make<VerticalScroller>("vs");
		vs._pageMaxFree = 1;
		vs._prefsName = "Help";
		vs._upArrow = vs._downArrow = sc._leftArrow;
		// With one free page, keys past either end leave the page at 0 or 1. Both scrollers share
		// one arrow object.
		Key(KeyCode.LeftArrow, KeyCode.UpArrow);
		Assert.Equal(new[] { 0, 0 }, new[] { sc.CurPage(), vs.CurPage() });
		Key(KeyCode.RightArrow, KeyCode.DownArrow);
		Key(KeyCode.RightArrow, KeyCode.DownArrow);
		Assert.Equal(new[] { 1, 1 }, new[] { sc.CurPage(), vs.CurPage() });
	}

	/// <summary>
	/// Makes the Init object, runs its first frame and returns the stored InputMode.
	/// </summary>
	private static int Launch()
	{
		Make<Init>("Init");
		Host.RunFrame();
		return PlayerPrefs.GetInt("InputMode");
	}

	/// <summary>
	/// Every button made by Btn sits at height 0.1, spread along x.
	/// </summary>
	private static T Btn<T>(string name, float x) where T : Component
	{
		return Button(name, x, .1f, typeof(T)).GetComponent<T>();
	}

	private static IdlButton Find(string name)
	{
		return GameObject.Find(name).GetComponent<IdlButton>();
	}

	/// <summary>
	/// Heli prefab with a rigidbody and a HeliInfo id. Its thumbnail is named after the object so
	/// the title test can match it.
	/// </summary>
	private static GameObject Heli(int id)
	{
		GameObject go = new GameObject("heli" + id);
		go.AddComponent<Rigidbody>();
		HeliInfo info = go.AddComponent<HeliInfo>();
		info._id = id;
		info._thumbnail = new Texture { name = go.name };
		return Host.MakeAsset(go);
	}

	private static GameObject Room(int id)
	{
		GameObject go = new GameObject("room" + id);
		RoomInfo info = go.AddComponent<RoomInfo>();
		info._id = id;
		info._thumbnail = new Texture { name = go.name };
		return Host.MakeAsset(go);
	}

	private static GameObject Back(int id)
	{
		GameObject go = new GameObject("back" + id);
		go.AddComponent<BackInfo>()._id = id;
		return Host.MakeAsset(go);
	}

	/// <summary>
	/// One touch at height 360 in the given phase, for one frame.
	/// </summary>
	private static void Press(float x, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, 360), phase = phase } };
		Host.RunFrame();
	}

	/// <summary>
	/// Presses the keys together, then gives 20 frames for the page move to finish.
	/// </summary>
	private static void Key(params KeyCode[] keys)
	{
		foreach (KeyCode key in keys) {
			Input.PressKey(key);
		}
		Host.RunFrames(20);
	}

	/// <summary>
	/// A touch moved by the given fractions of screen width and height for one frame, then lifted,
	/// followed by 20 frames to settle.
	/// </summary>
	private static void Swipe(float dx, float dy)
	{
		Input.touches = new[] { new Touch { deltaPosition = new Vector2(dx * Screen.width, dy * Screen.height) } };
		Host.RunFrame();
		Input.touches = null;
		Host.RunFrames(20);
	}

	/// <summary>
	/// A touch at height 360, then moved by dy × 720 px in the next frame and left held.
	/// </summary>
	private static void Drag(float dy)
	{
		Input.touches = new[] { new Touch { position = new Vector2(0, 360) } };
		Host.RunFrame();
		Input.touches = new[] { new Touch { position = new Vector2(0, 360 + dy * 720), phase = TouchPhase.Moved } };
		Host.RunFrame();
	}

	/// <summary>
	/// Counts the OnButtonClick messages the button sends.
	/// </summary>
	public class Counter : MonoBehaviour
	{
		public int clicks;

		void OnButtonClick()
		{
			clicks++;
		}
	}
}
