using UnityEngine;

public class FirstBattlePlug : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		BotData.Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
		int i = PlayerPrefs.GetInt("Setting Bot");
		// Zero means this robot's energy was never set; it becomes 1 and level 1, and both are
		// saved.
		if (PlayerPrefs.GetInt("ENY ID: " + i) == 0) {
			BotData.ENY[i] = 1;
			PlayerPrefs.SetInt("ENY ID: " + i, 1);

			BotData.CurrentENY[i] = 1;

			BotData.Level[i] = 1;
			PlayerPrefs.SetInt("Level ID: " + i, 1);

			PlayerPrefs.SetInt("CurrentENY ID: " + i, 1);
		}
	}
}
