/*
 * Plays the space dash mini-game through messages: lane taps move the craft, shields and exit
 * zones catch tagged obstacles, and falling objects and resource drops move on frame time. The
 * Respawner's Ocount and LaneCount track live obstacles overall and per lane, and the hits and
 * exits here each take one off. SpaceDashControl holds the score and the game-over flag that the
 * other scripts read.
 */
using UnityEngine;
using Xunit;

public class SpaceTests : Scene
{
	static float X(string name) { return GameObject.Find(name).transform.position.x; }

	[Fact]
	public void Lane_taps_slide_the_craft_with_sound_and_lanes_stay_within_0_to_2()
	{
		Set("Sound", 1);
		BotVehicle craft = Add<BotVehicle>("Bot1");
		ShipControl left = Add<ShipControl>(), right = Add<ShipControl>();
		left.isLeft = right.isRight = true;
		Run(0.1f);
		Tap(left);
		// With Sound on, a lane tap plays the button's audio.
		Assert.True(left.audio.isPlaying);
		Run(0.6f);
		// From the middle lane, one left tap slides the craft to x -1.5 at y -2.4 within 0.6 s.
		Assert.Equal(new[] { -1.5f, -2.4f }, new[] { X("Bot1"), craft.transform.position.y });
		Tap(left);
		Run(0.6f);
		Assert.Equal(0, craft.BotPosition);
		foreach (int lane in new[] { 1, 2, 2 })
		{
			Tap(right);
			Run(0.6f);
			// The lane index stops at 0 and 2, so the third right tap leaves it at 2.
			Assert.Equal(lane, craft.BotPosition);
		}
		Assert.Equal(1.5f, X("Bot1"));
	}

	[Fact]
	public void A_shield_tap_raises_three_shields_that_follow_take_hits_and_allow_a_new_one_when_gone()
	{
		BotData.Init();
		Set("Setting Bot", 1);
		BotVehicle craft = Add<BotVehicle>("Bot1");
		foreach (string side in new[] { "Shield", "ShieldLeft", "ShieldRight" })
		{
			GameObject prefab = Make(side, prefab: true);
			Shield shield = prefab.AddComponent<Shield>();
			shield.isLeft = side == "ShieldLeft";
			shield.isRight = side == "ShieldRight";
			shield.Explosion = Make("Explosion", prefab: true);
			typeof(BotVehicle).GetField(side).SetValue(craft, prefab);
		}
		Respawner respawner = Add<Respawner>("Respawner");
		respawner.Ocount = 3;
		respawner.LaneCount = new[] { 1, 1, 1 };
		SpaceDashControl control = Add<SpaceDashControl>("Space Dash Control");
		ShipControl button = Add<ShipControl>();
		button.isShield = true;
		Run(0.1f);
		Tap(button);
		Assert.False(craft.canShield);
		craft.transform.position = new Vector3(1.5f, -2.4f, 0);
		Run(0.1f);
		// The shields spread 0.6 to either side of the craft's x of 1.5.
		Assert.Equal(new[] { 0.9f, 1.5f, 2.1f }, new[] { X("ShieldLeft(Clone)"), X("Shield(Clone)"), X("ShieldRight(Clone)") });
		Shield top = GameObject.Find("Shield(Clone)").GetComponent<Shield>();
		Trigger(top, Make("rock", "sobject"));
		// The top shield scores 1, removes the rock from Ocount and from lane 1, and writes 5 EXP
		// for Setting Bot 1.
		Assert.Equal(new[] { 1, 2, 0, 5 }, new[] { control.score, respawner.Ocount, respawner.LaneCount[1], Pref("EXP ID: 1") });
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		GameObject sideRock = Make("side rock", "sobject");
		sideRock.transform.position = new Vector3(-1.5f, 0, 0);
		Trigger(GameObject.Find("ShieldLeft(Clone)").GetComponent<Shield>(), sideRock);
		// The left shield charges the rock to lane 0 by its x of -1.5.
		Assert.Equal(new[] { 0, 0, 1 }, respawner.LaneCount);
		top.gameObject.SendMessage("DestroyThis");
		Run(0.1f);
		// Destroying a shield lets the craft raise shields again on the next frame.
		Assert.True(craft.canShield);
		Assert.Null(GameObject.Find("Shield(Clone)"));
	}

	[Fact]
	public void Exit_zones_count_down_obstacles_in_their_lane_and_score_vehicles_until_game_over()
	{
		Respawner respawner = Add<Respawner>("Respawner");
		respawner.Ocount = 2;
		respawner.LaneCount[2] = 2;
		SpaceDashControl control = Add<SpaceDashControl>("Space Dash Control");
		SDestroyer zone = Add<SDestroyer>();
		zone.DestroyerNumber = 2;
		Run(0.1f);
		Trigger(zone, Make("rock", "sobject"));
		Trigger(zone, Make("car", "svehicle"));
		control.isGameOver = true;
		Trigger(zone, Make("late car", "svehicle"));
		Run(0.1f);
		// The rock lowers Ocount and lane 2 and the first car scores 1, while the late car after
		// game over scores nothing but is still destroyed.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { respawner.Ocount, respawner.LaneCount[2], control.score });
		Assert.Null(GameObject.Find("late car"));
	}

	[Fact]
	public void Objects_fall_and_resources_drop_in_a_lane_while_the_dash_runs()
	{
		SpaceObject rock = Add<SpaceObject>();
		rock.speed = 2;
		SpaceRes drops = Add<SpaceRes>();
		drops.SDC = Add<SpaceDashControl>();
		drops.Resource = Make("Ore", prefab: true);
		drops.waitingTime = 0.95f;
		Run(1);
		// At speed 2 for 1 s, the object moves from y 0 to -2.
		Assert.Equal(-2, rock.transform.position.y, 3);
		Assert.Equal(6f, GameObject.Find("Ore(Clone)").transform.position.y);
		// With a waitingTime of 0.95, one drop appears within the second, at y 6 and at one of the
		// three lane x values.
		Assert.Contains(X("Ore(Clone)"), new[] { -1.5f, 0, 1.5f });
		drops.SDC.isGameOver = true;
		drops.Resource = Make("Late ore", prefab: true);
		Run(2);
		// After game over no further drop is spawned.
		Assert.Null(GameObject.Find("Late ore(Clone)"));
	}

	[Fact]
	public void Space_score_saves_the_best_only_when_beaten_and_shows_it()
	{
		SpaceDashControl control = Add<SpaceDashControl>();
		SGUIScore text = Add<SGUIScore>();
		text.SDC = control;
		Set("Space Best Score", 3);
		text.SDC.score = 2;
		Run(0.1f);
		// The text shows the saved best score and then the current score.
		Assert.Equal("best 3\n2", text.guiText.text);
		text.SDC.score = 4;
		Run(0.1f);
		// A score of 4 beats the best of 3 and is saved, whereas the earlier 2 did not replace it.
		Assert.Equal(4, Pref("Space Best Score"));
	}
}
