/*
 * Covers the opening screens: the logo grants the first save and picks the next scene by Load
 * Game, and the first-robot pick owns and selects a bot. Scene loads are read from
 * Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class StartTests : Scene
{
	[Fact]
	public void Opening_grants_the_first_save_once_and_loads_by_Load_Game_2_s_later()
	{
		Add<Logo>("Logo");
		Run(2.0f);
		// At exactly 2 s no scene has loaded yet, and the load happens by 2.2 s.
		Assert.Null(Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("beginscene", Application.loadedLevelName);
		Assert.Equal(new[] { 100, 100, 100, 100, 1, 1, 1 }, Prefs("Cyber Ore", "Oil", "Energy", "Screw", "Page", "Music", "Box Scroll"));
		Assert.Equal(new[] { 1, 1, 1, 2, 1, 14 }, Prefs(GearData.Key[1], GearData.Key[2], GearData.Key[14], "Setting Gear1", "Setting Gear2", "Setting Gear3"));

		Set("Cyber Ore", 7);
		Set("Load Game", 1);
		Add<Logo>("Logo");
		Run(2.2f);
		// With Load Game at 1 the logo goes to "default" and leaves the save untouched.
		Assert.Equal("default", Application.loadedLevelName);
		Assert.Equal(7, Pref("Cyber Ore"));
	}

	[Fact]
	public void Picking_the_first_robot_owns_and_selects_it_and_loads_default()
	{
		CorePick pick = Add<CorePick>();
		pick.botKey = "Titan - W01";
		pick.botID = 1;
		Run(0.1f);
		Tap(pick);
		Assert.True(pick.audio.isPlaying);
		Assert.Equal(new[] { 1, 1, 1 }, Prefs("Titan - W01", "Setting Bot", "Load Game"));
		Run(0.4f);
		Assert.Null(Application.loadedLevelName);
		Run(0.2f);
		// The scene load follows between 0.4 s and 0.6 s after the tap.
		Assert.Equal("default", Application.loadedLevelName);
	}
}
