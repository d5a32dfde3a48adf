/*
 * Each frame reads the selected bot's EXP, level and points from PlayerPrefs. When EXP reaches
 * UserData.EXPMax for the current level, it spawns LevelUp, resets EXP, raises the level and adds
 * 2 points.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour {
	
	
	
	public GameObject LevelUp;
	
	// Use this for initialization
	void Start () 
	{
		// These must run before Update, which indexes UserData.EXPMax.
		UserData.Init();
		BotData.Init ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With settingID 3 the keys become "EXP ID: 3", "Level ID: 3" and "PTS ID: 3".
		int settingID = PlayerPrefs.GetInt ("Setting Bot");
		int currentEXP = PlayerPrefs.GetInt ("EXP ID: " + settingID);
		int currentLevel = PlayerPrefs.GetInt ("Level ID: " + settingID);
		int points = PlayerPrefs.GetInt ("PTS ID: " + settingID);
		if(currentEXP >= UserData.EXPMax[currentLevel])
		{
			Instantiate  (LevelUp,new Vector3(0,0.5f,0), Quaternion.identity);
			currentEXP = 0;
			currentLevel ++;
			points += 2;
			// The BotData.EXP entry is zeroed along with the saved value.
			BotData.EXP[settingID] = 0;
			PlayerPrefs.SetInt ("EXP ID: "+ settingID, currentEXP);
			PlayerPrefs.SetInt ("Level ID: " + settingID, currentLevel);
			PlayerPrefs.SetInt ("PTS ID: " + settingID, points);
		}
	}
}
