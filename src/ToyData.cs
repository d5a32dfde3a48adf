/*
 * Holds a static catalog of four toys as parallel arrays of names and four resource prices. Init
 * fills indices 1 to 4, and TransactionData.Init calls it.
 */
using UnityEngine;

public class ToyData : MonoBehaviour {

	public static string[] Key;

	public static int[] OrePrice;
	public static int[] OilPrice;
	public static int[] ScrewPrice;
	public static int[] EnergyPrice;

	
	public static void Init ()
	{
		// With six slots, index 0 and index 5 keep their defaults: a null name and zero prices.
		int size = 6;
		Key = new string[size];

		OrePrice = new int[size]; 
		OilPrice = new int[size]; 
		ScrewPrice = new int[size]; 
		EnergyPrice = new int[size];

		//------------Toy 
		// ID 0 = Making & Test & Customers' Toy Usage, Not the normal one.
		
		Key [1] = "a Box";
		
		OrePrice [1] = 5;
		OilPrice [1] = 0;
		ScrewPrice [1] = 5;
		EnergyPrice [1] = 1;

		Key [2] = "a Bigger Box";
		
		OrePrice [2] = 5;
		OilPrice [2] = 0;
		ScrewPrice [2] = 5;
		EnergyPrice [2] = 1;

		Key [3] = "a Ball";
		
		OrePrice [3] = 5;
		OilPrice [3] = 0;
		ScrewPrice [3] = 5;
		EnergyPrice [3] = 1;

		Key [4] = "a Bar";
		
		OrePrice [4] = 5;
		OilPrice [4] = 0;
		ScrewPrice [4] = 5;
		EnergyPrice [4] = 1;
	}

	// Update is called once per frame
	void Update () {
		
	}
}
