/*
 * Checks the menu, scene-change and small animation scripts by tapping buttons, sending animation
 * events and running frames, then asserting on the loaded level, saved values, positions and
 * sprites. Loads holds the shared check for scene buttons: a first frame lets the button start,
 * the tap must click at once, and the level must arrive within 0.1 s either side of its delay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>Taps the button: it clicks, and level loads after delay seconds, not before.</summary>
	static void Loads(Component button, string level, float delay)
	{
		Run(0.1f);
		Tap(button);
		Assert.True(button.audio.isPlaying);
		Run(delay - 0.1f);
		Assert.NotEqual(level, Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void Scene_buttons_load_their_level_1_s_later_in_battle_mode_else_0_5_s()
	{
		Set("BattleMenuMusic", 1);
		ChangeScene change = Add<ChangeScene>();
		change.toScene = "battle";
		change.isBattleMode = true;
		Loads(change, "battle", 1);
		// Going to battle also clears the BattleMenuMusic flag set to 1 above.
		Assert.Equal(0, Pref("BattleMenuMusic"));
		Set("BattleMenuMusic", 1);
		QuitButton quit = Add<QuitButton>();
		quit.toScene = "default";
		Loads(quit, "default", 0.5f);
		Assert.Equal(0, Pref("BattleMenuMusic"));
		Loads(Add<ToShopButton>(), "shopscene", 0.5f);
		Add<BattleMenuMusic>("BattleMusic");
		BattleMenuButton menu = Add<BattleMenuButton>();
		menu.toScene = "battle";
		menu.isBattleMode = true;
		Loads(menu, "battle", 1);
	}

	[Fact]
	public void Battle_menu_music_plays_only_while_its_flag_is_0_and_is_kept_until_level_2_or_13_loads()
	{
		// Naming the scenes scene0 to scene13 makes each level's build index equal its number.
		Engine.scenes = Enumerable.Range(0, 14).Select(i => "scene" + i).ToArray();
		BattleMenuMusic music = Add<BattleMenuMusic>("BattleMusic");
		BattleMenuButton button = Add<BattleMenuButton>();
		button.toScene = "scene3";
		Loads(button, "scene3", 0.5f);
		Assert.True(music.audio.isPlaying);
		Assert.Equal(1, Pref("BattleMenuMusic"));
		// After loading scene3 the music object is still there, while loading scene13 below
		// removes it.
		Assert.NotNull(GameObject.Find("BattleMusic"));
		Application.LoadLevel("scene13");
		Run(0.1f);
		Assert.Null(GameObject.Find("BattleMusic"));
		music = Add<BattleMenuMusic>("BattleMusic");
		Run(0.1f);
		// With the flag now 1, a new music object stays silent.
		Assert.False(music.audio.isPlaying);
		ChangeScene mission = Add<ChangeScene>();
		mission.isMission = mission.isMaintoB = true;
		mission.black = Make("Black", prefab: true);
		music.ConMusic = true;
		Tap(mission);
		// A mission tap is expected to clear ConMusic on the music and add a Black clone.
		Assert.False(music.ConMusic);
		Assert.NotNull(GameObject.Find("Black(Clone)"));
	}

	[Fact]
	public void Board_pages_stay_within_1_to_6_slide_and_show_their_number()
	{
		Set("Page", 5);
		BoardItems next = Add<BoardItems>(), prev = Add<BoardItems>(), number = Add<BoardItems>();
		next.PageScroll = prev.PageScroll = number.PageScroll = Make("pages");
		next.isNext = prev.isPrev = number.isNumb = true;
		number.numb = Enumerable.Range(0, 7).Select(i => new Sprite()).ToArray();
		Run(0.1f);
		// The assertions fit a slide of -7.5 for each page after the first: page 5 gives -30, page
		// 6 gives -37.5 and page 1 gives 0.
		Assert.Equal(-30f, next.PageScroll.transform.position.x);
		Tap(next);
		Tap(next);
		Run(0.6f);
		// Two next taps from page 5 stop at 6, and number shows numb[6].
		Assert.Equal(6, Pref("Page"));
		Assert.Equal(-37.5f, next.PageScroll.transform.position.x);
		Assert.Same(number.numb[6], number.GetComponent<SpriteRenderer>().sprite);
		for (int i = 0; i < 6; i++)
			Tap(prev);
		Run(0.6f);
		Assert.Equal(1, Pref("Page"));
		Assert.Equal(0f, next.PageScroll.transform.position.x);
	}

	[Fact]
	public void Panels_open_at_0_1_and_close_by_tap()
	{
		ShowMenu menu = Add<ShowMenu>();
		menu.Panel = Make("Panel", prefab: true);
		DestroyParentObject close = Add<DestroyParentObject>();
		close.ParentObject = Make("Dialog");
		Tap(menu);
		Tap(close);
		Tap(Add<TapToDestroy>("Note"));
		Run(0.3f);
		// All three taps come before any frame; by 0.3 s the panel clone sits at y 1.
		Assert.Equal(1f, GameObject.Find("Panel(Clone)").transform.position.y);
		Assert.True(menu.audio.isPlaying && close.audio.isPlaying);
		Assert.Null(GameObject.Find("Dialog"));
		Assert.Null(GameObject.Find("Note"));
	}

	[Fact]
	public void Screen_orientation_follows_the_flags_portrait_first()
	{
		Screen.orientation = ScreenOrientation.Unknown;
		Add<ScreenOrient>();
		Run(0.1f);
		// No flag leaves the orientation as it was; with both set, portrait wins.
		Assert.Equal(ScreenOrientation.Unknown, Screen.orientation);
		ScreenOrient both = Add<ScreenOrient>();
		both.isPortrait = both.isLanscape = true;
		Run(0.1f);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Add<ScreenOrient>().isLanscape = true;
		Run(0.1f);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Screen.orientation = ScreenOrientation.Portrait;
		Tap(Add<testnew>());
		// A testnew tap sets landscape at once, without a frame.
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}

	[Fact]
	public void Animation_events_remove_their_objects_melee_follows_the_bot_and_a_transition_is_kept()
	{
		Make("Bot1").transform.position = new Vector3(1, 2, 0);
		DestroyAnim melee = Add<DestroyAnim>("Melee"), fade = Add<DestroyAnim>("Fade");
		melee.isMelee = fade.isMaintoB = true;
		Warning warning = Add<Warning>("Warning");
		Add<UpAnima>("Up");
		Run(0.1f);
		// Melee is expected at the bot's (1, 2) offset by 0.4 to the right and 0.1 down.
		Assert.Equal(new[] { 1.4f, 1.9f }, new[] { melee.transform.position.x, melee.transform.position.y });
		warning.gameObject.SendMessage("PlayAudio");
		Assert.True(warning.audio.isPlaying);
		foreach (string name in new[] { "Melee", "Warning", "Up" })
			GameObject.Find(name).SendMessage("DestroyThis");
		Application.LoadLevel("battle");
		Run(0.1f);
		Assert.Null(GameObject.Find("Melee") ?? GameObject.Find("Warning") ?? GameObject.Find("Up"));
		fade.gameObject.SendMessage("DestroyThis");
		// Fade lived through the level load, so it was kept; after DestroyThis, Find still returns
		// it until the frame ends.
		Assert.NotNull(GameObject.Find("Fade"));
		Run(0.1f);
		Assert.Null(GameObject.Find("Fade"));
	}

	[Fact]
	public void Spinner_turns_360_degrees_a_second_and_a_tap_slides_it_from_0_to_minus_1_5()
	{
		b1234 spinner = Add<b1234>();
		Run(0.5f);
		// Half a second gives 180 degrees, so the spinner turns 360 a second.
		Assert.Equal(180, spinner.transform.localEulerAngles.x, 2);
		Tap(spinner);
		Run(0.6f);
		// The slide ends within 0.6 s of the tap at x -1.5, with y at -2.4.
		Assert.Equal(new[] { -1.5f, -2.4f }, new[] { spinner.transform.position.x, spinner.transform.position.y });
	}
}
