/*
 * Scales HudTarget horizontally as an energy or experience bar for the selected bot, reading the
 * current values from PlayerPrefs every frame.
 */
using UnityEngine;

public class HudBar : MonoBehaviour {

	public GameObject HudTarget;
	public bool isENY;
	public bool isEXP;
	public float exp;
	public float eny;
	public bool isMenu;

	// Use this for initialization
	void Start () {
		int a = PlayerPrefs.GetInt("Setting Bot");
		BotData.Init();
		UserData.Init();
		// Starting the scene refills current energy to the bot's maximum, both in BotData and in
		// the saved CurrentENY key that Update reads.
		BotData.CurrentENY[a] = BotData.ENY[a];
		PlayerPrefs.SetInt("CurrentENY ID: "+a,BotData.ENY[a]);
	}
	
	// Update is called once per frame
	void Update () {
		int BotID = PlayerPrefs.GetInt("Setting Bot");
		int user = PlayerPrefs.GetInt("Level ID: "+BotID);
		eny = PlayerPrefs.GetInt("CurrentENY ID: "+BotID);
		exp = PlayerPrefs.GetInt("EXP ID: "+BotID);
		// Negative energy is clamped to 0 and saved back. Experience is capped at the level's
		// EXPMax for display only.
		if(eny<0)
		{
			eny = 0;
			PlayerPrefs.SetInt("CurrentENY ID: "+BotID.ToString(),0);
		}
		if(exp>UserData.EXPMax[user])
		{
			exp = UserData.EXPMax[user];
		}
		if(isENY)
		{
			// The scale is current over maximum; for example, 30 of 40 energy gives 0.75, and a
			// zero maximum gives an empty bar instead of a division.
			if(BotData.ENY[BotID]!=0)
			HudTarget.transform.localScale = new Vector3(eny/BotData.ENY[BotID],1,1);
			else
			HudTarget.transform.localScale = new Vector3(0,1,1);
		}
		if(isEXP)
		{
			if(BotData.EXP[BotID]!=0)
			HudTarget.transform.localScale = new Vector3(exp/UserData.EXPMax[user],1,1);
			else
			HudTarget.transform.localScale = new Vector3(0,1,1);
		}
	}
}
