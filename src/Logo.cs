/*
 * At startup, seeds PlayerPrefs once with starting resources and gear, resets page, music and
 * scroll settings, then after two seconds loads "default" if Load Game is set, else "beginscene".
 */
using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// GearData.Key must be filled before the seeding below reads it.
		GearData.Init();

		PlayerPrefs.SetInt("Page", 1);

		if (PlayerPrefs.GetInt("First Battle") == 0) {
			PlayerPrefs.SetInt("Cyber Ore", 100);
			PlayerPrefs.SetInt("Oil", 100);
			PlayerPrefs.SetInt("Energy", 100);
			PlayerPrefs.SetInt("Screw", 100);
			PlayerPrefs.SetInt(GearData.Key[1], 1);
			PlayerPrefs.SetInt(GearData.Key[2], 1);
			PlayerPrefs.SetInt(GearData.Key[14], 1);
			// Equips gear ids 2, 1 and 14 in slots 1, 2 and 3, matching the keys granted above.
			PlayerPrefs.SetInt("Setting Gear2", 1);
			PlayerPrefs.SetInt("Setting Gear1", 2);
			PlayerPrefs.SetInt("Setting Gear3", 14);
			PlayerPrefs.SetInt("First Battle", 1);
		}

		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("Page", 1);
		PlayerPrefs.SetInt("Box Scroll", 1);

		int i = PlayerPrefs.GetInt("Load Game");
		if (i != 0) {
			StartCoroutine(Wait(2, "default"));
		}
		else
			StartCoroutine(Wait(2, "beginscene"));
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator Wait(float waitTime, string level)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel (level);
	}
}
