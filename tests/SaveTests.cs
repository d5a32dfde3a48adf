/*
 * Drives the save-backed game scripts through a scene built in code and checks the integer keys
 * they leave in PlayerPrefs. Each test seeds the save with Set, adds components, advances frames
 * with Run and reads keys back with Pref or Prefs. Static catalogues such as BotData, UserData and
 * TransactionData are filled by their Init calls before use. Purchases change the Game Manager's
 * counters, and the frame after a purchase writes them to the save, so each shop test runs a frame
 * before reading the prices back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : Scene
{
	/// <summary>A running Game Manager on a save holding amount of each resource, and the catalogues.</summary>
	static void Shop(int amount)
	{
		SetResources(amount);
		Add<GameManager>("Game Manager");
		// This frame lets the Game Manager read the seeded counters before any purchase subtracts
		// from them.
		Run(0.1f);
		TransactionData.Init();
	}

	[Fact]
	public void First_run_seed_happens_only_while_Load_Game_is_0()
	{
		Set("Titan - W01", 1);
		Add<BotManager>();
		Run(0.1f);
		// With Load Game at 0 the manager seeds 10000 of each resource and Page 1, resets Setting
		// Bot and the preset Titan - W01 key to 0, and sets Load Game to 1.
		Assert.Equal(new[] { 10000, 10000, 10000, 10000, 1, 0, 0, 1 }, Prefs("Cyber Ore", "Oil", "Energy", "Screw", "Page", "Setting Bot", "Titan - W01", "Load Game"));
		Set("Oil", 3);
		// Load Game is now 1, so a second manager leaves the changed Oil value of 3 in place.
		Add<BotManager>();
		Run(0.1f);
		Assert.Equal(3, Pref("Oil"));
	}

	[Fact]
	public void Game_manager_loads_the_counters_and_writes_them_every_frame()
	{
		Set("Cyber Ore", 4);
		Set("Sound", 1);
		GameManager manager = Add<GameManager>("Game Manager");
		Run(0.1f);
		Assert.Equal(4, GameManager.cyberore);
		Assert.Equal(1, manager.sound);
		GameManager.oil = 9;
		Set("Music", 1);
		// Within one frame Oil is written from the static counter, and Music, which was set after
		// start, is read again.
		Run(0.1f);
		Assert.Equal(9, Pref("Oil"));
		Assert.Equal(1, manager.music);
	}

	[Fact]
	public void Player_data_has_the_EXP_table_loads_Ammo_for_a_loaded_game_and_saves()
	{
		Set("Player PTS", 3);
		Set("Ammo", 8);
		UserData.Ammo = 0;
		UserData.Init();
		// EXPMax steps by level: 100 up to level 10, 200 from level 11, 1000 at level 100 and 2000
		// from level 101.
		Assert.Equal(new[] { 100, 100, 200, 1000, 2000, 2000 }, new[] { 0, 10, 11, 100, 101, 199 }.Select(i => UserData.EXPMax[i]));
		Assert.Equal(3, UserData.PTS);
		// Ammo stays 0 while Load Game is 0, and only a loaded game reads the saved 8.
		Assert.Equal(0, UserData.Ammo);
		Set("Load Game", 1);
		UserData.Init();
		Assert.Equal(8, UserData.Ammo);
		UserData.EXP = 6;
		UserData.Level = 2;
		UserData.SavePlayerData();
		Assert.Equal(new[] { 6, 2 }, new[] { Pref("Player EXP"), Pref("Player Level") });
	}

	[Fact]
	public void Bot_catalogue_loads_saved_stats_and_the_component_saves_them_on_Call()
	{
		Set("ATK ID: 3", 5);
		BotData.Init();
		// Entry 22 of the key table and entry 18 of the ore price table are fixed catalogue
		// values, while ATK[3] comes from the seeded "ATK ID: 3".
		Assert.Equal("Ducktub Bot - D02", BotData.Key[22]);
		Assert.Equal(500, BotData.OrePrice[18]);
		Assert.Equal(5, BotData.ATK[3]);
		BotData data = Add<BotData>();
		BotData.DEF[3] = 6;
		data.Call = true;
		Run(0.1f);
		// Setting Call saves the stats on the next frame and clears the flag, so each request
		// saves once.
		Assert.False(data.Call);
		Assert.Equal(6, Pref("DEF ID: 3"));
	}

	[Fact]
	public void First_battle_plug_gives_a_bot_without_ENY_its_first_level()
	{
		Set("Setting Bot", 4);
		Add<FirstBattlePlug>();
		Run(0.1f);
		// Bot 4 starts with ENY 0, so the plug writes 1 to ENY, CurrentENY and Level and also
		// updates BotData.CurrentENY.
		Assert.Equal(new[] { 1, 1, 1 }, Prefs("ENY ID: 4", "CurrentENY ID: 4", "Level ID: 4"));
		Assert.Equal(1, BotData.CurrentENY[4]);
		Set("ENY ID: 4", 5);
		Set("Level ID: 4", 3);
		Run(0.1f);
		// Once ENY is non-zero, the plug leaves the saved level of 3 alone.
		Assert.Equal(3, Pref("Level ID: 4"));
	}

	[Fact]
	public void Buying_a_bot_takes_its_price_from_the_counters_and_owns_it()
	{
		Shop(300);
		Assert.True(TransactionData.PurchaseBot(6));
		Run(0.1f);
		// Bot 6 costs 200 Cyber Ore and nothing else (300 - 200 = 100), and its key is set to 1 to
		// mark it owned.
		Assert.Equal(new[] { 100, 300, 300, 300, 1 }, Prefs("Cyber Ore", "Oil", "Energy", "Screw", BotData.Key[6]));
	}

	[Fact]
	public void Upgrades_write_2_then_3()
	{
		Shop(100);
		Assert.True(TransactionData.UpgradeBot(1));
		Run(0.1f);
		Assert.Equal(2, Pref(BotData.Key[1]));
		Assert.True(TransactionData.UpgradeBot2(1));
		Run(0.1f);
		// The two upgrades together cost 35 of each resource (100 - 65), and the bot's key goes
		// from 2 to 3.
		Assert.Equal(new[] { 65, 65, 65, 65, 3 }, Prefs("Cyber Ore", "Oil", "Energy", "Screw", BotData.Key[1]));
	}

	[Fact]
	public void Buying_a_toy_takes_its_price()
	{
		Shop(10);
		Assert.True(TransactionData.PurchaseToy(1));
		Run(0.1f);
		// Toy 1 costs 5 ore, no oil, 1 energy and 5 screws, and its "a Box" count becomes 1.
		Assert.Equal(new[] { 5, 10, 9, 5, 1 }, Prefs("Cyber Ore", "Oil", "Energy", "Screw", "a Box"));
	}

	[Fact]
	public void A_purchase_short_of_one_resource_changes_nothing()
	{
		Shop(25);
		Set("Screw", 24);
		Assert.False(TransactionData.UpgradeBot2(18));
		Run(0.1f);
		// Upgrade 18 needs more than 24 screws, so with 24 it returns false, spends nothing and
		// leaves the bot's key at 0.
		Assert.Equal(new[] { 25, 25, 25, 24, 0 }, Prefs("Cyber Ore", "Oil", "Energy", "Screw", BotData.Key[18]));
	}

	[Fact]
	public void A_stat_point_moves_from_PTS_to_the_stat_and_none_moves_without_points()
	{
		Set("PTS ID: 2", 2);
		AdditionData.Init();
		AdditionData.AddENY(2);
		AdditionData.AddATK(2);
		AdditionData.AddDEF(2);
		// PTS 2 pays for one ENY point and one ATK point, and AddDEF then finds 0 PTS and changes
		// nothing.
		Assert.Equal(new[] { 0, 1, 1, 0 }, Prefs("PTS ID: 2", "ENY ID: 2", "ATK ID: 2", "DEF ID: 2"));
	}

	[Fact]
	public void Level_up_comes_at_exactly_the_level_EXPMax_and_not_below()
	{
		Set("Setting Bot", 1);
		Set("Level ID: 1", 10);
		Set("EXP ID: 1", 99);
		LevelControl control = Add<LevelControl>();
		control.LevelUp = Make("LevelUp", prefab: true);
		Run(0.1f);
		// EXPMax[10] is 100, so 99 EXP is one short and no LevelUp copy is spawned.
		Assert.Null(GameObject.Find("LevelUp(Clone)"));
		Set("EXP ID: 1", 100);
		Run(0.1f);
		Assert.Equal(0.5f, GameObject.Find("LevelUp(Clone)").transform.position.y);
		// At exactly 100 EXP, EXP resets to 0, Level rises to 11 and PTS gains 2, and the LevelUp
		// copy appears at y 0.5.
		Assert.Equal(new[] { 0, 11, 2 }, Prefs("EXP ID: 1", "Level ID: 1", "PTS ID: 1"));
	}

	[Fact]
	public void Stats_texts_show_the_selected_bot_and_its_gear()
	{
		Set("Setting Bot", 2);
		Set("Level ID: 2", 12);
		foreach (var (key, value) in new[] { ("PTS", 3), ("EXP", 40), ("ENY", 5), ("CurrentENY", 4), ("ATK", 6), ("DEF", 7) })
			Set(key + " ID: 2", value);
		Set("Setting Gear1", 2);
		Set("Setting Gear2", 1);
		Set("Setting Gear3", 14);
		string[] flags = { "isPTS", "isEXP", "isMaxEXP", "isENY", "isCurrentENY", "isATK", "isDEF", "isLevel", "isEquipATK", "isEquipDEF", "isEquipENY" };
		// Each text component gets one display flag by reflection, in the same order as the
		// expected strings below.
		StatsText[] texts = flags.Select(f => { StatsText t = Add<StatsText>(); typeof(StatsText).GetField(f).SetValue(t, true); return t; }).ToArray();
		Run(0.1f);
		// Level 12 puts the EXP cap at 200, so EXP shows "40/ 200", and "4/ 5" is CurrentENY over
		// ENY. The last three strings are the equipped ATK, DEF and ENY values for gears 2, 1 and
		// 14.
		Assert.Equal(new[] { "3", "40/ 200", "200", "5", "4/ 5", "6", "7", "Level: 12", "9", "7", "5" }, texts.Select(Text));
	}

	[Fact]
	public void Gear_stats_panel_shows_and_saves_the_totals_with_gear()
	{
		Set("Setting Bot", 2);
		Set("ATK ID: 2", 6);
		Set("Level ID: 2", 4);
		Set("Setting Gear1", 2);
		Set("Setting Gear2", 5);
		Set("Setting Gear3", 15);
		GearStatsText panel = Add<GearStatsText>();
		Run(0.1f);
		// On the same frame, the five numbers shown in the text are also written to the "Current
		// ..." keys.
		Assert.Equal("Level: 4\nATK1st     7\nATK2nd     9\nDEF        0\nENY        0\nContainer  250", Text(panel));
		Assert.Equal(new[] { 7, 9, 0, 0, 250 }, Prefs("Current Attack1", "Current Attack2", "Current Defense", "Current Energy", "Current Container"));
	}

	[Fact]
	public void Energy_bar_refills_at_start_then_shows_energy_over_ENY_and_clamps_negative_energy()
	{
		Set("Setting Bot", 1);
		Set("ENY ID: 1", 4);
		HudBar bar = Add<HudBar>();
		bar.isENY = true;
		bar.HudTarget = Make("bar");
		Run(0.1f);
		// Start refills CurrentENY to ENY, so the bar begins full at 4 over 4.
		Assert.Equal(1f, bar.HudTarget.transform.localScale.x);
		Set("CurrentENY ID: 1", 1);
		Run(0.1f);
		// A CurrentENY of 1 over an ENY of 4 gives a scale of 0.25.
		Assert.Equal(0.25f, bar.HudTarget.transform.localScale.x);
		Set("CurrentENY ID: 1", -3);
		Run(0.1f);
		Assert.Equal(0f, bar.HudTarget.transform.localScale.x);
		// A negative CurrentENY is clamped to 0, both on the bar and in the save.
		Assert.Equal(0, Pref("CurrentENY ID: 1"));
	}

	[Fact]
	public void EXP_bar_is_capped_at_full_and_energy_bar_is_empty_when_ENY_is_0()
	{
		Set("Setting Bot", 1);
		Set("EXP ID: 1", 150);
		HudBar exp = Add<HudBar>(), energy = Add<HudBar>();
		exp.isEXP = energy.isENY = true;
		exp.HudTarget = Make("exp");
		energy.HudTarget = Make("energy");
		Run(0.1f);
		// At level 0 the cap is EXPMax[0] = 100, so 150 EXP would give 1.5, which is capped at 1.
		Assert.Equal(1f, exp.HudTarget.transform.localScale.x);
		// With ENY at 0 the energy bar shows empty rather than a ratio over zero.
		Assert.Equal(0f, energy.HudTarget.transform.localScale.x);
	}
}
