/*
 * Builds a static catalog of equipment as parallel arrays, where one index names one item in every
 * array: its key, slot type, bullet type, description, stats, container size and four resource
 * prices. Init allocates all arrays at one fixed length and fills indices 1 to 16.
 * TransactionData.Init calls it, and TransactionData.PurchaseGear later reads Key and the four
 * price arrays for an id. The arrays are static and are replaced on each Init, so a repeated call
 * discards earlier values and rebuilds the same table.
 */
using UnityEngine;

public class GearData : MonoBehaviour {

	/// <summary>
	/// TransactionData.PurchaseGear uses each entry as the PlayerPrefs key that records ownership,
	/// so two items must not share a name.
	/// </summary>
	public static string[] Key;
	/// <summary>
	/// Each item's Type matches the slot number written at the start of its Description; for
	/// example, Type[13] is 4 and Description[13] begins with 4#.
	/// </summary>
	public static int[] Type;
	public static int[] BulletType;
	public static string[] Description;
	public static int[] ATK;
	public static int[] ENY;
	public static int[] DEF;
	public static int[] Container;

	/// <summary>
	/// TransactionData.PurchaseGear compares the four price arrays against the player's GameManager
	/// totals and subtracts them. An item is affordable only if all four totals are covered.
	/// </summary>
	public static int[] OrePrice;
	public static int[] OilPrice;
	public static int[] ScrewPrice;
	public static int[] EnergyPrice;

	/// <summary>
	/// Length shared by every array. Only indices 1 to 16 are filled, so index 0 and indices 17 to
	/// 49 keep null strings and zero numbers.
	/// </summary>
	public static int size;
	public static void Init ()
	{
		// Changing size reallocates all twelve arrays together, which keeps them parallel.
		size = 50;
		Key = new string[size];
		Type = new int[size];
		BulletType = new int[size];
		Description = new string[size];
		ATK = new int[size]; 
		DEF = new int[size]; 
		ENY = new int[size]; 
		Container = new int[size]; 

		OrePrice = new int[size]; 
		OilPrice = new int[size]; 
		ScrewPrice = new int[size]; 
		EnergyPrice = new int[size];

		//-----------Bullet Equipment Start--------------------------
		// Melee
		Key [1] = "Basic Knife";
		Key [5] = "Light Sword";
		// SMG
		Key [3] = "Basic Sub-Machine Gun";
		Key [7] = "Light Sub-Machine Gun";
		// Pistol
		Key [2] = "Basic Pistol";
		Key [6] = "Light Pistol";
		// LMG
		Key [4] = "Basic Machine Gun";
		Key [8] = "Light Machine Gun";
		// Revolver
		Key [9] = "Basic Revolver";
		Key [10] = "Black Revolver";
		Key [11] = "Black#2 Revolver";
		Key [12] = "Light Revolver";
		// BeaconShotgun
		Key [13] = "Light Hound";

		//-------- Storage
		// Main Storage slot
		Key [14] = "Basic Container";
		Key [15] = "Advanced Container";
		Key [16] = "Hi-tech Container";

		// Type Setting
		// Melee
		Type [1] = 2;
		Type [5] = 2;
		// SMG
		Type [3] = 1;
		Type [7] = 1;
		// Pistol
		Type [2] = 1;
		Type [6] = 1;
		// LMG
		Type [4] = 1;
		Type [8] = 1;
		// Revolver
		Type [9] = 1;
		Type [10] = 1;
		Type [11] = 2;
		Type [12] = 1;
		// BeaconShotgun
		Type [13] = 4;

		// Storage
		Type [14] = 3;
		Type [15] = 3;
		Type [16] = 3;

		// Bullet Type
		BulletType [1] = 0;
		BulletType [2] = 1;
		BulletType [3] = 2;
		BulletType [4] = 2;
		BulletType [5] = 0;
		BulletType [6] = 1;
		BulletType [7] = 2;
		BulletType [8] = 2;
		//Revolver
		BulletType [9] = 2;
		BulletType [10] = 2;
		BulletType [11] = 3;
		BulletType [12] = 2;
		// 4 = Pet or Little bot BeaconShotgun
		BulletType [13] = 4;

		//-----------------Equipment Price-----------------------------
		//Level 1 weapon
		OrePrice [1] = 0;
		OilPrice [1] = 0;
		ScrewPrice [1] = 10;
		EnergyPrice [1] = 1;

		OrePrice [2] = 0;
		OilPrice [2] = 0;
		ScrewPrice [2] = 10;
		EnergyPrice [2] = 1;

		OrePrice [3] = 0;
		OilPrice [3] = 0;
		ScrewPrice [3] = 10;
		EnergyPrice [3] = 1;

		OrePrice [4] = 0;
		OilPrice [4] = 0;
		ScrewPrice [4] = 10;
		EnergyPrice [4] = 1;


		//Level 2 wepaon

		OrePrice [5] = 0;
		OilPrice [5] = 0;
		ScrewPrice [5] = 20;
		EnergyPrice [5] = 1;

		OrePrice [6] = 0;
		OilPrice [6] = 0;
		ScrewPrice [6] = 20;
		EnergyPrice [6] = 1;

		OrePrice [7] = 0;
		OilPrice [7] = 0;
		ScrewPrice [7] = 20;
		EnergyPrice [7] = 1;

		OrePrice [8] = 0;
		OilPrice [8] = 0;
		ScrewPrice [8] = 20;
		EnergyPrice [8] = 1;
		// Revolver gear
		OrePrice [9] = 0;
		OilPrice [9] = 0;
		ScrewPrice [9] = 10;
		EnergyPrice [9] = 1;

		OrePrice [10] = 0;
		OilPrice [10] = 0;
		ScrewPrice [10] = 20;
		EnergyPrice [10] = 1;

		OrePrice [11] = 0;
		OilPrice [11] = 0;
		ScrewPrice [11] = 200;
		EnergyPrice [11] = 1;

		OrePrice [12] = 0;
		OilPrice [12] = 0;
		ScrewPrice [12] = 40;
		EnergyPrice [12] = 1;

		// Shotgun
		OrePrice [13] = 1600;
		OilPrice [13] = 50;
		ScrewPrice [13] = 50;
		EnergyPrice [13] = 50;


		//Misc
		OrePrice [14] = 200;
		OilPrice [14] = 50;
		ScrewPrice [14] = 50;
		EnergyPrice [14] = 50;

		OrePrice [15] = 400;
		OilPrice [15] = 50;
		ScrewPrice [15] = 50;
		EnergyPrice [15] = 50;

		OrePrice [16] = 800;
		OilPrice [16] = 50;
		ScrewPrice [16] = 50;
		EnergyPrice [16] = 50;
		//------ Data Setting
		// ATK Gear
		// Level 1 Wepaon

		ATK [1] = 2;
		DEF [1] = 0;
		ENY [1] = 0;

		ATK [2] = 1;
		DEF [2] = 0;
		ENY [2] = 0;

		ATK [3] = 2;
		DEF [3] = 0;
		ENY [3] = 0;

		ATK [4] = 3;
		DEF [4] = 0;
		ENY [4] = 0;

		// Level 2 Wepaon

		ATK [5] = 3;
		DEF [5] = 0;
		ENY [5] = 0;

		ATK [6] = 2;
		DEF [6] = 0;
		ENY [6] = 0;

		ATK [7] = 4;
		DEF [7] = 0;
		ENY [7] = 0;

		ATK [8] = 5;
		DEF [8] = 0;
		ENY [8] = 0;
		// Revolver Type
		ATK [9] = 2;
		DEF [9] = 0;
		ENY [9] = 0;

		ATK [10] = 2;
		DEF [10] = 0;
		ENY [10] = 0;

		ATK [11] = 2;
		DEF [11] = 0;
		ENY [11] = 0;

		ATK [12] = 2;
		DEF [12] = 0;
		ENY [12] = 0;
		// Light Hound
		ATK [13] = 0;
		DEF [13] = 0;
		ENY [13] = 0;

		//------ Container Size
		Container [14] = 100;

		Container [15] = 250;

		Container [16] = 350;
		//------------ Description Setting------------------
		Description [1] = "2# Slot Equipment. \nStandard melee weapon.\nATK2 + " + ATK [1];
		Description [2] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [2];
		Description [3] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [3];
		Description [4] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [4];

		Description [5] = "2# Slot Equipment. \nStandard melee weapon. \nATK2 + " + ATK [5];
		Description [6] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [6];
		Description [7] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [7];
		Description [8] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [8];

		Description [9] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [9];
		Description [10] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [10];
		Description [11] = "2# Slot Equipment. \nStandard ranged weapon.\nATK2 + " + ATK [11];
		Description [12] = "1# Slot Equipment. \nStandard ranged weapon.\nATK1 + " + ATK [12];

		Description [13] = "4# Slot Equipment. \nAuto machine weapon pet.\nATK + " + ATK [13];

		Description [14] = "3# Slot Equipment. \nAmmo Container.\nContainer + " + Container [14];
		Description [15] = "3# Slot Equipment. \nAmmo Container.\nContainer + " + Container [15];
		Description [16] = "3# Slot Equipment. \nAmmo Container.\nContainer + " + Container [16];


		for (int a =0; a < size; a++) {
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
