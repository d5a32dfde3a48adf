/*
 * Spends the player's resources on bots, toys and gear. Init loads the three price catalogs, and
 * this must happen before any purchase method indexes into them. Each purchase method refreshes
 * GameManager, checks that all four resource totals cover the item's cost, subtracts the cost and
 * writes a level into PlayerPrefs under the item's Key. If any total falls short, nothing changes
 * and the method returns false. Update separately copies the saved totals into this class's own
 * fields.
 */
using UnityEngine;

public class TransactionData : MonoBehaviour {

	//Player Inventory
	public static int cyberore;
	public static int oil;
	public static int screw;
	public static int energy;
	public static void Init()
	{



		BotData.Init ();
		ToyData.Init ();
		GearData.Init ();
	}
	
	// Update is called once per frame
	void Update () {
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a new player reads as
		// holding nothing.
		cyberore = PlayerPrefs.GetInt ("Cyber Ore");
		oil = PlayerPrefs.GetInt ("Oil");
		energy = PlayerPrefs.GetInt ("Energy");
		screw = PlayerPrefs.GetInt ("Screw");
	}

	/// <summary>
	/// Sets the bot's PlayerPrefs value to 1. UpgradeBot sets 2 and UpgradeBot2 sets 3, each using
	/// its own cost arrays.
	/// </summary>
	public static bool PurchaseBot (int id)
	{
		// Runs before the check and the subtraction, which both read GameManager's totals.
		GameManager.Init ();
		if (GameManager.cyberore >= BotData.OrePrice [id] && GameManager.oil >= BotData.OilPrice [id] && GameManager.energy >= BotData.EnergyPrice [id] && GameManager.screw >= BotData.ScrewPrice [id]) {

			GameManager.cyberore -= BotData.OrePrice [id];
			GameManager.oil -= BotData.OilPrice [id];
			GameManager.screw -= BotData.ScrewPrice [id];
			GameManager.energy -= BotData.EnergyPrice [id];

			PlayerPrefs.SetInt (BotData.Key [id], 1);
			return true;
		} else {
			return false;
		}
	}
	public static bool UpgradeBot (int id)
	{
		GameManager.Init ();
		if (GameManager.cyberore >= BotData.OreUpgrade [id] && GameManager.oil >= BotData.OilUpgrade [id] && GameManager.energy >= BotData.EnergyUpgrade [id] && GameManager.screw >= BotData.ScrewUpgrade [id]) {
			
			GameManager.cyberore -= BotData.OreUpgrade [id];
			GameManager.oil -= BotData.OilUpgrade [id];
			GameManager.screw -= BotData.ScrewUpgrade [id];
			GameManager.energy -= BotData.EnergyUpgrade [id];
			PlayerPrefs.SetInt (BotData.Key [id], 2);
			return true;
		} else {
			return false;
		}
	}
	public static bool UpgradeBot2 (int id)
	{
		GameManager.Init ();
		if (GameManager.cyberore >= BotData.OreUpgrade2 [id] && GameManager.oil >= BotData.OilUpgrade2 [id] && GameManager.energy >= BotData.EnergyUpgrade2 [id] && GameManager.screw >= BotData.ScrewUpgrade2 [id]) {
			
			GameManager.cyberore -= BotData.OreUpgrade2 [id];
			GameManager.oil -= BotData.OilUpgrade2 [id];
			GameManager.screw -= BotData.ScrewUpgrade2 [id];
			GameManager.energy -= BotData.EnergyUpgrade2 [id];
			PlayerPrefs.SetInt (BotData.Key [id], 3);
			return true;
		} else {
			return false;
		}
	}


	public static bool PurchaseToy (int id)
	{
		GameManager.Init ();
		if (GameManager.cyberore >= ToyData.OrePrice [id] && GameManager.oil >= ToyData.OilPrice [id] && GameManager.energy >= ToyData.EnergyPrice [id] && GameManager.screw >= ToyData.ScrewPrice [id]) {
			
			GameManager.cyberore -= ToyData.OrePrice [id];
			GameManager.oil -= ToyData.OilPrice [id];
			GameManager.screw -= ToyData.ScrewPrice [id];
			GameManager.energy -= ToyData.EnergyPrice [id];
			
			PlayerPrefs.SetInt (ToyData.Key [id], 1);
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// For example, PurchaseGear(13) needs 1600 ore and 50 of each other resource; a player holding
	/// 2000 ore keeps 400 after buying.
	/// </summary>
	public static bool PurchaseGear (int id)
	{
		GameManager.Init ();
		if (GameManager.cyberore >= GearData.OrePrice [id] && GameManager.oil >= GearData.OilPrice [id] && GameManager.energy >= GearData.EnergyPrice [id] && GameManager.screw >= GearData.ScrewPrice [id]) {
			
			GameManager.cyberore -= GearData.OrePrice [id];
			GameManager.oil -= GearData.OilPrice [id];
			GameManager.screw -= GearData.ScrewPrice [id];
			GameManager.energy -= GearData.EnergyPrice [id];
			
			PlayerPrefs.SetInt (GearData.Key [id], 1);
			return true;
		} else {
			return false;
		}
	}


	

}
