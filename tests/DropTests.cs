/*
 * Checks the drop game's bot, pickups, spawners, scrolling, score and game-over scripts by
 * building objects in a fresh scene, pressing keys or setting tilt, reporting contacts and taps,
 * and running frames. Bot builds the shared player, Bot1 tagged bot beside a Game Manager, with
 * speed 2 and jump force 300, adding the drop control only where a test needs it. Rigidbody2D here
 * only holds state and AddForce adds straight to velocity, so jump tests read velocity.y as a
 * running sum of jump forces.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DropTests : Scene
{
	/// <summary>"Bot1" with BotControl beside a Game Manager, and a Drop Global Control when drop is set.</summary>
	static BotControl Bot(bool drop)
	{
		Add<GameManager>("Game Manager");
		if (drop)
			Add<DropControl>("Drop Global Control");
		BotControl bot = Add<BotControl>("Bot1", "bot");
		bot.bot = bot.gameObject;
		bot.speed = 2;
		bot.jumpForce = 300;
		bot.Explosion = Make("Explosion", prefab: true);
		bot.canJump = true;
		Run(0.1f);
		return bot;
	}

	[Fact]
	public void Keys_move_and_turn_the_bot_and_tilt_steers_it_in_the_drop_game()
	{
		BotControl bot = Bot(true);
		// Press holds the key until Release, so each frame keeps moving the bot; at speed 2 for
		// 0.5 s it reaches x 1, facing right with scale x -2 and a lean of -15.
		Engine.Press("right");
		Run(0.5f);
		Assert.Equal(1, bot.transform.position.x, 3);
		Assert.Equal(new[] { -2f, -15f }, new[] { bot.transform.localScale.x, bot.transform.localEulerAngles.z });
		Engine.Release("right");
		Engine.Press("left");
		Run(0.5f);
		Assert.Equal(0, bot.transform.position.x, 3);
		Assert.Equal(new[] { 2f, 15f }, new[] { bot.transform.localScale.x, bot.transform.localEulerAngles.z });
		Engine.Release("left");
		// With both keys released, a tilt of 0.5 alone is expected to carry the bot from x 0 to
		// 0.95 in 0.2 s and face it right.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Run(0.2f);
		Assert.Equal(0.95, bot.transform.position.x, 3);
		Assert.Equal(-2f, bot.transform.localScale.x);
	}

	[Fact]
	public void No_second_jump_before_a_ground_contact_and_a_push_down_while_falling()
	{
		BotControl bot = Bot(true);
		Engine.Press("up");
		Run(0.1f);
		Engine.Press("up");
		Run(0.1f);
		// The second up comes before any ground contact, so velocity stays at the first 300;
		// nothing here applies gravity.
		Assert.Equal(300f, bot.rigidbody2D.velocity.y);
		Collide(bot, Make("road", "ground"));
		Engine.Press("up");
		Run(0.1f);
		// After the ground contact the next jump adds another 300, for 600.
		Assert.Equal(600f, bot.rigidbody2D.velocity.y);
		bot.rigidbody2D.velocity = new Vector2(0, 0);
		Run(0.1f);
		// From a vertical velocity of 0, one frame is expected to push the bot down to -5.
		Assert.Equal(-5f, bot.rigidbody2D.velocity.y);
	}

	[Fact]
	public void The_bot_wraps_at_3_5_to_3_45_on_the_other_side()
	{
		// Built without the drop control, the bot is expected to jump from x -3.5 to 3.45 and from
		// 3.5 to -3.45.
		BotControl bot = Bot(false);
		bot.transform.position = new Vector3(-3.5f, 1, 0);
		Run(0.1f);
		Assert.Equal(3.45f, bot.transform.position.x);
		bot.transform.position = new Vector3(3.5f, 1, 0);
		Run(0.1f);
		Assert.Equal(-3.45f, bot.transform.position.x);
	}

	[Fact]
	public void Pickups_add_to_their_counter_and_a_destroyer_ends_the_game_with_an_explosion()
	{
		BotControl bot = Bot(true);
		GameManager.cyberore = GameManager.oil = GameManager.energy = GameManager.screw = 0;
		foreach (string tag in new[] { "cyberore", "oil", "energy", "screw" })
			Trigger(bot, Make(tag, tag));
		Assert.True(bot.audio.isPlaying);
		Run(0.1f);
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { GameManager.cyberore, GameManager.oil, GameManager.energy, GameManager.screw });
		Assert.Null(GameObject.Find("oil"));
		bot.transform.position = new Vector3(1, 2, 0);
		Trigger(bot, Make("zone", "destroyer"));
		Run(0.1f);
		Assert.True(bot.DC.isGameOver);
		Assert.Null(GameObject.Find("Bot1"));
		// The explosion is expected at the bot's y of 2, taken before the bot is removed.
		Assert.Equal(2f, GameObject.Find("Explosion(Clone)").transform.position.y);
	}

	[Fact]
	public void A_rocket_ends_the_game_and_removes_the_bot_and_the_rocket()
	{
		BotControl bot = Bot(true);
		GameObject rocket = Make("rocket", "rocket");
		rocket.transform.position = new Vector3(-1, 3, 0);
		Trigger(bot, rocket);
		Run(0.1f);
		Assert.True(bot.DC.isGameOver);
		Assert.Null(GameObject.Find("Bot1"));
		Assert.Null(GameObject.Find("rocket"));
		// Here the explosion is at the rocket's x of -1, not at the bot's x of 0.
		Assert.Equal(-1f, GameObject.Find("Explosion(Clone)").transform.position.x);
	}

	[Fact]
	public void Drop_score_saves_the_best_only_when_beaten_shows_it_and_counts_the_ad_once()
	{
		DropControl control = Add<DropControl>("Drop Global Control");
		DropGUI gui = Add<DropGUI>();
		gui.DC = control;
		Set("Drop Best Score", 10);
		control.score = 5;
		Run(0.1f);
		Assert.Equal(10, Pref("Drop Best Score"));
		// A score of 5 under a best of 10 leaves the saved best alone and shows both, best first.
		Assert.Equal("best 10\n5", gui.guiText.text);
		control.score = 12;
		Run(0.1f);
		Assert.Equal(12, Pref("Drop Best Score"));
		GameManager.AdRemove = false;
		control.isGameOver = true;
		Run(0.3f);
		// Running 0.3 s past game over is expected to count the ad once, not once per frame.
		Assert.Equal(1, control.adcount);
	}

	[Fact]
	public void A_tap_jumps_once_per_landing_and_the_jump_area_goes_at_game_over()
	{
		BotControl bot = Bot(true);
		JumpArea area = Add<JumpArea>("Jump Area");
		area.DC = bot.DC;
		Run(0.1f);
		Tap(area);
		Tap(area);
		// Two taps before any landing give only one jump of 300.
		Assert.Equal(300f, bot.rigidbody2D.velocity.y);
		bot.DC.isGameOver = true;
		Run(0.1f);
		Assert.Null(GameObject.Find("Jump Area"));
	}

	[Fact]
	public void Tilt_button_taps_alternate_canTilt_and_tilt_then_pushes_and_leans_the_bot()
	{
		BotControl bot = Bot(false);
		TiltButton button = Add<TiltButton>();
		button.spriteCan = new Sprite();
		button.spriteCant = new Sprite();
		Run(0.1f);
		// The first tap turns tilt off and shows spriteCant; the second turns it back on and
		// restores spriteCan.
		Tap(button);
		Assert.False(bot.canTilt);
		Assert.Same(button.spriteCant, button.GetComponent<SpriteRenderer>().sprite);
		Tap(button);
		Assert.Same(button.spriteCan, button.GetComponent<SpriteRenderer>().sprite);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Run(0.1f);
		Assert.False(bot.rigidbody2D.fixedAngle);
		// With tilt on again, a tilt of 0.5 frees the rotation, leans the bot 15 with scale x -2
		// and pushes it 1 to the right.
		Assert.Equal(new[] { 15f, -2f, 1f }, new[] { bot.transform.localEulerAngles.z, bot.transform.localScale.x, bot.rigidbody2D.velocity.x });
	}

	[Fact]
	public void Clean_up_zones_remove_their_tags_and_bots()
	{
		SubDestroyer zone = Add<SubDestroyer>();
		string[] tags = { "ground", "rocket", "cyberore", "oil", "energy", "screw" };
		// Enemy goes to the zone too, to show that a tag outside the list is left in place.
		foreach (string tag in tags.Append("enemy"))
			Trigger(zone, Make(tag, tag));
		Collide(Add<BotDestroyer>(), Make("Bot1", "bot"));
		Run(0.1f);
		Assert.All(tags.Append("Bot1"), name => Assert.Null(GameObject.Find(name)));
		Assert.NotNull(GameObject.Find("enemy"));
	}

	[Fact]
	public void Clouds_and_ducks_arrive_and_a_duck_drops_one_supply_that_settles_on_the_ground()
	{
		DuckRespawner clouds = Add<DuckRespawner>();
		clouds.Cloud = new[] { Make("Cloud", prefab: true) };
		DuckSupplyRespawner ducks = Add<DuckSupplyRespawner>();
		// Both wait 0.95 s, so one Run of 1 s brings one cloud and one duck.
		clouds.waitingTime = ducks.waitingTime = 0.95f;
		ducks.ducksupply = Make("Duck", prefab: true);
		// Instantiate copies fields shallowly, so every duck clone points at this same Supply
		// template.
		SupplyDuck template = ducks.ducksupply.AddComponent<SupplyDuck>();
		template.isDuck = true;
		template.Supply = Make("Supply", prefab: true);
		template.Supply.AddComponent<SupplyDuck>().isSupplyment = true;
		Run(1);
		// A long wait keeps a second duck from arriving, so Find keeps returning the first one.
		ducks.waitingTime = 100;
		Vector3 cloud = GameObject.Find("Cloud(Clone)").transform.position;
		Assert.InRange(cloud.y, 0.9f, 1.5f);
		Assert.Equal(new[] { 6f, 6f, 1.7f }, new[] { cloud.x, GameObject.Find("Duck(Clone)").transform.position.x, GameObject.Find("Duck(Clone)").transform.position.y });
		Run(2.3f);
		SupplyDuck supply = GameObject.Find("Supply(Clone)").GetComponent<SupplyDuck>();
		// Once its supply is out, the duck's drop flag is clear, so it is not expected to drop
		// again.
		Assert.False(GameObject.Find("Duck(Clone)").GetComponent<SupplyDuck>().drop);
		float x = supply.transform.position.x;
		Collide(supply, Make("ground", "groundzone"));
		Run(1.0f);
		// Grounded, the supply drifts left 1.298 a second, the rate the traps and the trap hole
		// also use, with gravity off and its collider a trigger.
		Assert.Equal(x - 1.298f, supply.transform.position.x, 3);
		Assert.Equal(0f, supply.rigidbody2D.gravityScale);
		Assert.True(supply.collider2D.isTrigger);
	}

	[Fact]
	public void Traps_arrive_every_9_then_6_then_4_s_move_left_and_stop_at_game_over()
	{
		BattleController battle = Add<BattleController>();
		TrapRespawner spawner = Add<TrapRespawner>();
		spawner.BC = battle;
		spawner.Trap = new[] { Make("Trap", prefab: true) };
		spawner.Trap[0].AddComponent<Trap>();
		// The first trap is due at 9 s, so by 9.2 s one clone sits at y -0.903, having moved 0.1 s
		// at 1.298 a second left of x 6.
		Run(9.2f);
		Assert.Equal(-0.903f, GameObject.Find("Trap(Clone)").transform.position.y);
		Assert.Equal(6 - 1.298f * 0.1f, GameObject.Find("Trap(Clone)").transform.position.x, 3);
		Run(91);
		// Past about 100 s the wait drops to 6, and past about 160 s to 4.
		Assert.Equal(6f, spawner.waitingTime);
		Run(60);
		Assert.Equal(4f, spawner.waitingTime);
		battle.isGameOver = true;
		spawner.Trap = new[] { Make("Late trap", prefab: true) };
		Run(10);
		Assert.Null(GameObject.Find("Late trap(Clone)"));
	}

	[Fact]
	public void A_trap_hole_is_touched_by_a_bot_when_it_destroys()
	{
		TrapHole hole = Add<TrapHole>();
		// Without isTrapDestroy a bot contact is ignored; with it a rocket is still ignored and
		// only a bot counts.
		Collide(hole, Make("Bot1", "bot"));
		Assert.False(hole.isTouch);
		hole.isTrapDestroy = true;
		Collide(hole, Make("rock", "rocket"));
		Assert.False(hole.isTouch);
		Collide(hole, Make("Bot1", "bot"));
		Assert.True(hole.isTouch);
		Run(1);
		// Once touched, the hole moves left 1.298 in 1 s.
		Assert.Equal(-1.298f, hole.transform.position.x, 3);
	}

	[Fact]
	public void Background_tiles_scroll_together_and_wrap()
	{
		ScrollBack back = Add<ScrollBack>();
		back.back1 = Make("back1");
		back.back2 = Make("back2");
		back.back2.transform.position = new Vector3(13.7f, 0, 0);
		back.speed = 1;
		back.position = 1.5f;
		Run(1);
		Assert.Equal(-1, back.back1.transform.position.x, 3);
		Assert.Equal(12.7, back.back2.transform.position.x, 3);
		Run(0.6f);
		// The tiles start 13.7 apart at speed 1; by 1.6 s back1 has wrapped to position 1.5 and
		// moved 0.1 on, so x is 1.4 and y -2.98.
		Assert.Equal(new[] { 1.5f - 0.1f, -2.98f }, new[] { back.back1.transform.position.x, back.back1.transform.position.y });
	}

	[Fact]
	public void The_road_shows_every_road_sprite_over_its_wraps()
	{
		ScrollRoad road = Add<ScrollRoad>();
		road.back1 = Make("road1");
		road.back2 = Make("road2");
		road.back2.transform.position = new Vector3(12.98f, 0, 0);
		road.speed = 10;
		road.position = 13;
		road.background = new[] { new Sprite(), new Sprite() };
		HashSet<Sprite> shown = new HashSet<Sprite>();
		for (int i = 0; i < 600; i++)
		{
			Run(0.1f);
			shown.Add(road.back1.GetComponent<SpriteRenderer>().sprite);
		}
		// Superset passes when each sprite back1 showed over the 600 frames, one per frame, is in
		// background; a null or any other sprite would fail it.
		Assert.Superset(new HashSet<Sprite>(road.background), shown);
	}

	[Fact]
	public void Game_over_panels_come_to_the_origin_and_the_battle_one_sounds_once()
	{
		GameOverGUI drop = Add<GameOverGUI>(), space = Add<GameOverGUI>(), battle = Add<GameOverGUI>();
		drop.DC = Add<DropControl>();
		space.SDC = Add<SpaceDashControl>();
		battle.BC = Add<BattleController>();
		space.isSpace = battle.isBattle = true;
		foreach (GameOverGUI panel in new[] { drop, space, battle })
			panel.transform.position = new Vector3(5, 5, 0);
		Run(0.1f);
		Assert.Equal(5f, drop.transform.position.x);
		drop.DC.isGameOver = space.SDC.isGameOver = battle.BC.isGameOver = true;
		Run(0.1f);
		Assert.All(new[] { drop, space, battle }, panel => Assert.Equal(0f, panel.transform.position.x));
		Assert.True(battle.audio.isPlaying);
		battle.audio.isPlaying = false;
		Run(0.1f);
		// Reset by hand, isPlaying stays false on the next frame, so the game-over sound starts
		// only once.
		Assert.False(battle.audio.isPlaying);
	}

	[Fact]
	public void Game_over_buttons_load_the_replay_or_home_level_0_5_s_later()
	{
		Set("Sound", 1);
		foreach (string level in new[] { "dropscene", "default" })
		{
			// Each level load removes objects that are not kept, so each pass builds its Game
			// Manager and button again.
			Add<GameManager>("Game Manager");
			GameOverButton button = Add<GameOverButton>();
			button.isReplay = level != "default";
			button.isHome = !button.isReplay;
			button.ReplayString = level;
			Run(0.1f);
			Tap(button);
			Assert.True(button.audio.isPlaying);
			Run(0.4f);
			// 0.4 s after the tap the level is not loaded yet; 0.6 s after, it is.
			Assert.NotEqual(level, Application.loadedLevelName);
			Run(0.2f);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}
}
