/*
 * Holds per-bot data in static parallel arrays indexed by bot id: display keys, build prices, two
 * upgrade tables and saved stats. Init sizes every array to BotSize, fills the fixed tables for
 * ids 1 to 22, then reads the stats from PlayerPrefs under keys such as "ATK ID: 3". A scene
 * instance writes the stats back in Update, but only once after CallUpdate raises Call, so several
 * changes before that Update cost one write pass. CallSave flushes PlayerPrefs to disk.
 */
using UnityEngine;

//TIPS FOR ADDING NEW ITEMS TO THE LIST
//INCREASE THE (BOTSIZE)
//ADD INFORMATION TO THE NEW ARRAY

public class BotData : MonoBehaviour
{
	/// <summary>
	/// Display names by id; any id outside 1 to 22 gives null here and 0 in the price and upgrade
	/// tables.
	/// </summary>
	public static string[] Key;
	
	/// <summary>
	/// Cost of one bot in each of four resources; every filled id charges ore only, with oil, screw
	/// and energy set to 0.
	/// </summary>
	public static int[] OrePrice;
	public static int[] OilPrice;
	public static int[] ScrewPrice;
	public static int[] EnergyPrice;
	
	/// <summary>
	/// Upgrade amounts per resource: 10 in all four for ids 1 to 22, except id 18, which has 25.
	/// </summary>
	public static int[] OreUpgrade;
	public static int[] OilUpgrade;
	public static int[] EnergyUpgrade;
	public static int[] ScrewUpgrade;
	
	/// <summary>
	/// Second upgrade table, filled under the Increase heading; its values differ per resource,
	/// e.g. id 8 has 50 ore, 350 oil, 150 screw and 150 energy.
	/// </summary>
	public static int[] OreUpgrade2;
	public static int[] OilUpgrade2;
	public static int[] EnergyUpgrade2;
	public static int[] ScrewUpgrade2;
	
	/// <summary>
	/// Both are loaded and saved under their own keys; nothing in this class changes CurrentENY
	/// after loading, while ENY is raised by AddENY here and in AdditionData.
	/// </summary>
	public static int[] ENY;
	public static int[] CurrentENY;
	
	/// <summary>
	/// ATK and DEF are raised by AdditionData and by the AddX methods below; INT only by AddINT.
	/// </summary>
	public static int[] ATK;
	public static int[] DEF;
	public static int[] INT;
	
	/// <summary>
	/// Loaded and saved like the stats; PTS is the pool that AdditionData spends one point at a
	/// time.
	/// </summary>
	public static int[] EXP;
	public static int[] Level;
	public static int[] PTS;

	/// <summary>
	/// Length of every array; Init sets it to 30, so valid ids are 0 to 29 and any other id throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static int BotSize;
	
	/// <summary>
	/// Must run before any array here is read, since all fields start null; calling it again builds
	/// new arrays and reloads from PlayerPrefs, dropping stat changes not yet written there.
	/// </summary>
	public static void Init ()
	{	
	//Update the total list of agents
		BotSize = 30;
	//======================================================
		
		Key = new string[BotSize];
		
		// New int arrays start at 0 and the string array at null, which is what every unfilled id
		// keeps.
		OrePrice = new int[BotSize];
		OilPrice = new int[BotSize];
		ScrewPrice = new int[BotSize];
		EnergyPrice = new int[BotSize];
		
		OreUpgrade = new int[BotSize];
		OilUpgrade = new int[BotSize];
		EnergyUpgrade = new int[BotSize];
		ScrewUpgrade = new int[BotSize];
		
		OreUpgrade2 = new int[BotSize];
		OilUpgrade2 = new int[BotSize];
		EnergyUpgrade2 = new int[BotSize];
		ScrewUpgrade2 = new int[BotSize];
		
		ENY = new int[BotSize];
		CurrentENY = new int[BotSize];
		ATK = new int[BotSize];
		DEF = new int[BotSize];
		INT = new int[BotSize];
		
		EXP = new int[BotSize];
		Level = new int[BotSize];
		PTS = new int[BotSize];

		// Ids 1 to 22 come in groups: Titan and Mythic 1 to 5, Falcon 6 to 9, Wyvern 10 to 14,
		// Assault 15 to 18 and the seasonal bots 19 to 22; the price and upgrade blocks use the
		// same ids.
		Key[1] = "Titan - W01";
		Key[2] = "Titan - S02";
		Key[3] = "Titan - O03";
		Key[4] = "Titan - G04";
		Key[5] = "Mythic - B01";
		
		Key[6] = "Falcon - LW1";
		Key[7] = "Falcon - RW2";
		Key[8] = "Falcon - SW3";
		Key[9] = "Falcon - CW4";
		
		Key[10] = "Wyvern - BO1";
		Key[11] = "Wyvern - BR2";
		Key[12] = "Wyvern - BS3";
		Key[13] = "Wyvern - BC4";
		Key[14] = "Wyvern - BG5";
		
		Key[15] = "Assault - B01";
		Key[16] = "Assault - W02";
		Key[17] = "Assault - V03";
		Key[18] = "Assault - BGX";
		
		Key[19] = "Easter Bot - E01";
		Key[20] = "Ducktub Bot - D01";
		
		Key[21] = "Easter Bot - E02";
		Key[22] = "Ducktub Bot - D02";
		
//PRICES		
		//Titan
		OrePrice[1] = 50;
		// Titan ids 1 to 4 cost 50 ore; the Mythic at id 5 costs 100.
		OilPrice[1] = 0;
		ScrewPrice[1] = 0;
		EnergyPrice[1] = 0;
		
		OrePrice[2] = 50;
		OilPrice[2] = 0;
		ScrewPrice[2] = 0;
		EnergyPrice[2] = 0;
		
		OrePrice[3] = 50;
		OilPrice[3] = 0;
		ScrewPrice[3] = 0;
		EnergyPrice[3] = 0;
		
		OrePrice[4] = 50;
		OilPrice[4] = 0;
		ScrewPrice[4] = 0;
		EnergyPrice[4] = 0;
		
		OrePrice[5] = 100;
		OilPrice[5] = 0;
		ScrewPrice[5] = 0;
		EnergyPrice[5] = 0;
		
		//Falcon
		OrePrice[6] = 200;
		// Falcon ids 6 to 9 cost 200 ore each.
		OilPrice[6] = 0;
		ScrewPrice[6] = 0;
		EnergyPrice[6] = 0;
		
		OrePrice[7] = 200;
		OilPrice[7] = 0;
		ScrewPrice[7] = 0;
		EnergyPrice[7] = 0;
		
		OrePrice[8] = 200;
		OilPrice[8] = 0;
		ScrewPrice[8] = 0;
		EnergyPrice[8] = 0;
		
		OrePrice[9] = 200;
		OilPrice[9] = 0;
		ScrewPrice[9] = 0;
		EnergyPrice[9] = 0;

		//Wyvern
		OrePrice[10] = 250;
		// Wyvern ids 10 to 14 cost 250 ore each.
		OilPrice[10] = 0;
		ScrewPrice[10] = 0;
		EnergyPrice[10] = 0;
		
		OrePrice[11] = 250;
		OilPrice[11] = 0;
		ScrewPrice[11] = 0;
		EnergyPrice[11] = 0;
		
		OrePrice[12] = 250;
		OilPrice[12] = 0;
		ScrewPrice[12] = 0;
		EnergyPrice[12] = 0;
		
		OrePrice[13] = 250;
		OilPrice[13] = 0;
		ScrewPrice[13] = 0;
		EnergyPrice[13] = 0;
		
		OrePrice[14] = 250;
		OilPrice[14] = 0;
		ScrewPrice[14] = 0;
		EnergyPrice[14] = 0;

		//Assault
		OrePrice[15] = 50;
		OilPrice[15] = 0;
		ScrewPrice[15] = 0;
		EnergyPrice[15] = 0;
		
		OrePrice[16] = 50;
		OilPrice[16] = 0;
		ScrewPrice[16] = 0;
		EnergyPrice[16] = 0;
		
		OrePrice[17] = 50;
		OilPrice[17] = 0;
		ScrewPrice[17] = 0;
		EnergyPrice[17] = 0;
		
		// Id 18 is the dearest bot at 500 ore, ten times the other Assault ids.
		OrePrice[18] = 500;
		OilPrice[18] = 0;
		ScrewPrice[18] = 0;
		EnergyPrice[18] = 0;

		//Easter
		OrePrice[19] = 25;
		// Ids 19 to 22 are the cheapest at 25 ore.
		OilPrice[19] = 0;
		ScrewPrice[19] = 0;
		EnergyPrice[19] = 0;
		
		OrePrice[20] = 25;
		OilPrice[20] = 0;
		ScrewPrice[20] = 0;
		EnergyPrice[20] = 0;
		
		OrePrice[21] = 25;
		OilPrice[21] = 0;
		ScrewPrice[21] = 0;
		EnergyPrice[21] = 0;
		
		OrePrice[22] = 25;
		OilPrice[22] = 0;
		ScrewPrice[22] = 0;
		EnergyPrice[22] = 0;
//==============================================================		

//UPGRADES
		
		//TITAN
		OreUpgrade[1] = 10;
		OilUpgrade[1] = 10;
		ScrewUpgrade[1] = 10;
		EnergyUpgrade[1] = 10;

		OreUpgrade[2] = 10;
		OilUpgrade[2] = 10;
		ScrewUpgrade[2] = 10;
		EnergyUpgrade[2] = 10;
		
		OreUpgrade[3] = 10;
		OilUpgrade[3] = 10;
		ScrewUpgrade[3] = 10;
		EnergyUpgrade[3] = 10;
		
		OreUpgrade[4] = 10;
		OilUpgrade[4] = 10;
		ScrewUpgrade[4] = 10;
		EnergyUpgrade[4] = 10;
		
		OreUpgrade[5] = 10;
		OilUpgrade[5] = 10;
		ScrewUpgrade[5] = 10;
		EnergyUpgrade[5] = 10;
		
		//FALCON
		OreUpgrade[6] = 10;
		OilUpgrade[6] = 10;
		ScrewUpgrade[6] = 10;
		EnergyUpgrade[6] = 10;

		OreUpgrade[7] = 10;
		OilUpgrade[7] = 10;
		ScrewUpgrade[7] = 10;
		EnergyUpgrade[7] = 10;
		
		OreUpgrade[8] = 10;
		OilUpgrade[8] = 10;
		ScrewUpgrade[8] = 10;
		EnergyUpgrade[8] = 10;
		
		OreUpgrade[9] = 10;
		OilUpgrade[9] = 10;
		ScrewUpgrade[9] = 10;
		EnergyUpgrade[9] = 10;
		
		//WYVERN
		OreUpgrade[10] = 10;
		OilUpgrade[10] = 10;
		ScrewUpgrade[10] = 10;
		EnergyUpgrade[10] = 10;

		OreUpgrade[11] = 10;
		OilUpgrade[11] = 10;
		ScrewUpgrade[11] = 10;
		EnergyUpgrade[11] = 10;
		
		OreUpgrade[12] = 10;
		OilUpgrade[12] = 10;
		ScrewUpgrade[12] = 10;
		EnergyUpgrade[12] = 10;
		
		OreUpgrade[13] = 10;
		OilUpgrade[13] = 10;
		ScrewUpgrade[13] = 10;
		EnergyUpgrade[13] = 10;
		
		OreUpgrade[14] = 10;
		OilUpgrade[14] = 10;
		ScrewUpgrade[14] = 10;
		EnergyUpgrade[14] = 10;
		
		//ASSAULT
		OreUpgrade[15] = 10;
		OilUpgrade[15] = 10;
		ScrewUpgrade[15] = 10;
		EnergyUpgrade[15] = 10;

		OreUpgrade[16] = 10;
		OilUpgrade[16] = 10;
		ScrewUpgrade[16] = 10;
		EnergyUpgrade[16] = 10;
		
		OreUpgrade[17] = 10;
		OilUpgrade[17] = 10;
		ScrewUpgrade[17] = 10;
		EnergyUpgrade[17] = 10;
		
		// Id 18 is the only entry in this table with values other than 10.
		OreUpgrade[18] = 25;
		OilUpgrade[18] = 25;
		ScrewUpgrade[18] = 25;
		EnergyUpgrade[18] = 25;
		
		//Easter
		OreUpgrade[19] = 10;
		OilUpgrade[19] = 10;
		ScrewUpgrade[19] = 10;
		EnergyUpgrade[19] = 10;

		OreUpgrade[20] = 10;
		OilUpgrade[20] = 10;
		ScrewUpgrade[20] = 10;
		EnergyUpgrade[20] = 10;
		
		OreUpgrade[21] = 10;
		OilUpgrade[21] = 10;
		ScrewUpgrade[21] = 10;
		EnergyUpgrade[21] = 10;
		
		OreUpgrade[22] = 10;
		OilUpgrade[22] = 10;
		ScrewUpgrade[22] = 10;
		EnergyUpgrade[22] = 10;
		
//==============================================================

		//Increase
		OreUpgrade2[1] = 25;
		OilUpgrade2[1] = 25;
		ScrewUpgrade2[1] = 25;
		EnergyUpgrade2[1] = 25;

		OreUpgrade2[2] = 25;
		OilUpgrade2[2] = 25;
		ScrewUpgrade2[2] = 25;
		EnergyUpgrade2[2] = 25;
		
		OreUpgrade2[3] = 50;
		OilUpgrade2[3] = 50;
		ScrewUpgrade2[3] = 50;
		EnergyUpgrade2[3] = 50;
		
		OreUpgrade2[4] = 50;
		OilUpgrade2[4] = 50;
		ScrewUpgrade2[4] = 50;
		EnergyUpgrade2[4] = 50;
		
		// Id 5 is the only one of ids 1 to 5 whose oil value differs from the other three, 75
		// against 60.
		OreUpgrade2[5] = 60;
		OilUpgrade2[5] = 75;
		ScrewUpgrade2[5] = 60;
		EnergyUpgrade2[5] = 60;
		
		OreUpgrade2[6] = 100;
		OilUpgrade2[6] = 200;
		ScrewUpgrade2[6] = 200;
		EnergyUpgrade2[6] = 200;

		OreUpgrade2[7] = 100;
		OilUpgrade2[7] = 150;
		ScrewUpgrade2[7] = 250;
		EnergyUpgrade2[7] = 200;
		
		OreUpgrade2[8] = 50;
		OilUpgrade2[8] = 350;
		ScrewUpgrade2[8] = 150;
		EnergyUpgrade2[8] = 150;
		
		OreUpgrade2[9] = 50;
		OilUpgrade2[9] = 350;
		ScrewUpgrade2[9] = 150;
		EnergyUpgrade2[9] = 150;
		
		OreUpgrade2[10] = 100;
		OilUpgrade2[10] = 100;
		ScrewUpgrade2[10] = 300;
		EnergyUpgrade2[10] = 200;
		
		OreUpgrade2[11] = 100;
		OilUpgrade2[11] = 100;
		ScrewUpgrade2[11] = 300;
		EnergyUpgrade2[11] = 200;

		OreUpgrade2[12] = 100;
		OilUpgrade2[12] = 100;
		ScrewUpgrade2[12] = 300;
		EnergyUpgrade2[12] = 200;
		
		OreUpgrade2[13] = 100;
		OilUpgrade2[13] = 100;
		ScrewUpgrade2[13] = 300;
		EnergyUpgrade2[13] = 200;
		
		OreUpgrade2[14] = 100;
		OilUpgrade2[14] = 100;
		ScrewUpgrade2[14] = 300;
		EnergyUpgrade2[14] = 200;
		
		OreUpgrade2[15] = 50;
		OilUpgrade2[15] = 50;
		ScrewUpgrade2[15] = 50;
		EnergyUpgrade2[15] = 25;

		OreUpgrade2[16] = 50;
		OilUpgrade2[16] = 50;
		ScrewUpgrade2[16] = 50;
		EnergyUpgrade2[16] = 25;
		
		OreUpgrade2[17] = 50;
		OilUpgrade2[17] = 25;
		ScrewUpgrade2[17] = 50;
		EnergyUpgrade2[17] = 50;
		
		// Id 18 has 300 for ore, oil and screw and 200 for energy; ids 20 and 22 have 10 in all
		// four.
		OreUpgrade2[18] = 300;
		OilUpgrade2[18] = 300;
		ScrewUpgrade2[18] = 300;
		EnergyUpgrade2[18] = 200;
		
		OreUpgrade2[19] = 100;
		OilUpgrade2[19] = 100;
		ScrewUpgrade2[19] = 100;
		EnergyUpgrade2[19] = 100;

		OreUpgrade2[20] = 10;
		OilUpgrade2[20] = 10;
		ScrewUpgrade2[20] = 10;
		EnergyUpgrade2[20] = 10;
		
		OreUpgrade2[21] = 100;
		OilUpgrade2[21] = 100;
		ScrewUpgrade2[21] = 100;
		EnergyUpgrade2[21] = 100;
		
		OreUpgrade2[22] = 10;
		OilUpgrade2[22] = 10;
		ScrewUpgrade2[22] = 10;
		EnergyUpgrade2[22] = 10;
		
		//LOAD ALL SAVED STATS
		for(int i = 0 ; i < BotSize ; i++)
		{
			// PlayerPrefs.GetInt returns 0 for a key never written, so on a first run every bot
			// starts with all stats at 0.
			ENY[i] = PlayerPrefs.GetInt("ENY ID: " + i.ToString());
			CurrentENY[i] = PlayerPrefs.GetInt("CurrentENY ID: " + i.ToString());
			
			ATK[i] = PlayerPrefs.GetInt("ATK ID: " + i.ToString());
			DEF[i] = PlayerPrefs.GetInt("DEF ID: " + i.ToString());
			INT[i] = PlayerPrefs.GetInt("INT ID: " + i.ToString());
			
			EXP[i] = PlayerPrefs.GetInt("EXP ID: " + i.ToString());
			PTS[i] = PlayerPrefs.GetInt("PTS ID: " + i.ToString());
			Level[i] = PlayerPrefs.GetInt("Level ID: " + i.ToString());
		}
		
		// The saved "Load Game" flag picks one of these two loops; both read the same keys as the
		// loop above, so the arrays end with the stored values either way.
		if(PlayerPrefs.GetInt("Load Game") == 1)
		{
			for(int i = 0 ; i < BotSize ; i++)
			{
				ENY[i] = PlayerPrefs.GetInt("ENY ID: " + i.ToString());
				CurrentENY[i] = PlayerPrefs.GetInt("CurrentENY ID: " + i.ToString());
				
				ATK[i] = PlayerPrefs.GetInt("ATK ID: " + i.ToString());
				DEF[i] = PlayerPrefs.GetInt("DEF ID: " + i.ToString());
				INT[i] = PlayerPrefs.GetInt("INT ID: " + i.ToString());
				
				EXP[i] = PlayerPrefs.GetInt("EXP ID: " + i.ToString());
				PTS[i] = PlayerPrefs.GetInt("PTS ID: " + i.ToString());
				Level[i] = PlayerPrefs.GetInt("Level ID: " + i.ToString());
			}
		}
		else
		{
			for(int i = 0 ; i < BotSize ; i++)
			{
				ENY[i] = PlayerPrefs.GetInt("ENY ID: " + i.ToString());
				CurrentENY[i] = PlayerPrefs.GetInt("CurrentENY ID: " + i.ToString());
				
				ATK[i] = PlayerPrefs.GetInt("ATK ID: " + i.ToString());
				DEF[i] = PlayerPrefs.GetInt("DEF ID: " + i.ToString());
				INT[i] = PlayerPrefs.GetInt("INT ID: " + i.ToString());
				
				EXP[i] = PlayerPrefs.GetInt("EXP ID: " + i.ToString());
				PTS[i] = PlayerPrefs.GetInt("PTS ID: " + i.ToString());
				Level[i] = PlayerPrefs.GetInt("Level ID: " + i.ToString());
			}
		}
	}
	

	
	
	//*************************************************************************************************************
	public bool Call = false;
	//TO AVOID, HEAVY SAVING EVERY FRAMES. CALL IS USED FOR SAVING ONLY WHEN 
	//NEEDED, IS CALL IS TRUE THEN SAVE THE GAME
	//************************************************************************************************************

	void Update ()
	{
		//IF CALL IS TRUE 
		if(Call)
		{
			//THEN LOOP
			for(int i = 0 ; i < BotSize ; i++)
			{
				//SAVE ALL DATA to ID LOCATION
				PlayerPrefs.SetInt("ENY ID: " 			+ i.ToString(), ENY[i]);
				// These keys must match the ones Init reads and AdditionData writes, or a saved
				// stat loads back as 0.
				PlayerPrefs.SetInt("CurrentENY ID: " 	+ i.ToString(), CurrentENY[i]);
				
				PlayerPrefs.SetInt("ATK ID: " 			+ i.ToString(), ATK[i]);
				PlayerPrefs.SetInt("DEF ID: " 			+ i.ToString(), DEF[i]);
				PlayerPrefs.SetInt("INT ID: " 			+ i.ToString(), INT[i]);
					
				PlayerPrefs.SetInt("EXP ID: " 			+ i.ToString(), EXP[i]);
				PlayerPrefs.SetInt("PTS ID: " 			+ i.ToString(), PTS[i]);
				PlayerPrefs.SetInt("Level ID: " 		+ i.ToString(), Level[i]);
			}
			//FALSE CALL TO AVOID HEAVY SAVING
			Call = false;
		}
	}
	
	
	//REGULAR PlayerPrefs.Save();
	void CallSave()
	{
		// PlayerPrefs.SetInt changes values in memory; this call writes them to disk, which
		// otherwise happens when the application quits.
		PlayerPrefs.Save();
	}
	
	
	//TRUE THE CALL COMMAND
	void CallUpdate()
	{
		// Defers the full save loop to this object's Update, which clears Call again after one
		// pass.
		Call = true;
	}

	
	//OBJECTS
	void AddENY(int id, int amount)
	{
		// Adds amount without spending PTS, unlike AdditionData.AddENY, then queues a save; a
		// negative amount lowers the stat.
		ENY[id] = ENY[id] + amount;
		CallUpdate();
	}

	
	//===========================================================================================
	
	void AddATK(int id, int amount)
	{
		// AddATK, AddDEF and AddINT follow the same pattern: change one stat, then queue the save
		// through CallUpdate.
		ATK[id] = ATK[id] + amount;
		CallUpdate();
	}
	
	void AddDEF(int id, int amount)
	{
		DEF[id] = DEF[id] + amount;
		CallUpdate();
	}
	
	void AddINT(int id, int amount)
	{
		INT[id] = INT[id] + amount;
		CallUpdate();
	}
	//===========================================================================================
}
