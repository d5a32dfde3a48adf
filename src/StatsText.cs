/*
 * Each frame, writes one stat of the bot chosen in "Setting Bot" into this object's TextMesh,
 * picked by the inspector flags, reading BotData, UserData and GearData arrays indexed by bot id,
 * level and equipped gear ids from PlayerPrefs. If several flags are set, the last matching branch
 * wins.
 */
using UnityEngine;

public class StatsText : MonoBehaviour
{
	public bool isPTS;
	public bool isENY;
	public bool isCurrentENY;
	public bool isATK;
	public bool isDEF;
	public bool isEquipENY;
	public bool isEquipATK;
	public bool isEquipDEF;
	public bool isEXP;
	public bool isMaxEXP;
	public bool isLevel;

	// Use this for initialization
	void Start () 
	{
		// The three tables must be initialized before Update indexes them.
		BotData.Init();
		UserData.Init();
		GearData.Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
		int i = PlayerPrefs.GetInt("Setting Bot");
		int level = PlayerPrefs.GetInt("Level ID: " + i);

		if (isPTS) {
			GetComponent<TextMesh>().text = BotData.PTS[i].ToString();
		}
		if (isEXP) {
			GetComponent<TextMesh>().text = BotData.EXP[i].ToString() + "/ " + UserData.EXPMax[level].ToString();
		}
		if (isMaxEXP) {
			GetComponent<TextMesh>().text = UserData.EXPMax[level].ToString();
		}
		if (isENY) {
			GetComponent<TextMesh>().text = BotData.ENY[i].ToString();
		}
		if (isCurrentENY) {
			// Shows the form "3/ 10": CurrentENY over ENY.
			GetComponent<TextMesh>().text = BotData.CurrentENY[i].ToString() + "/ " + BotData.ENY[i].ToString();
		}
		if (isATK) {
			GetComponent<TextMesh>().text = BotData.ATK[i].ToString();
		}
		if (isDEF) {
			GetComponent<TextMesh>().text = BotData.DEF[i].ToString();
		}
		if (isLevel) {
			GetComponent<TextMesh>().text = "Level: " + level.ToString();
		}
		if (isEquipATK) {
			int id1 = PlayerPrefs.GetInt("Setting Gear1");
			int id2 = PlayerPrefs.GetInt("Setting Gear2");
			// An unset slot key reads as 0, so GearData index 0 is added.
			int id4 = PlayerPrefs.GetInt("Setting Gear4");
			// Bot ATK plus gear in slots 1, 2 and 4; e.g. 5 + 2 + 0 + 3 shows 8.
			GetComponent<TextMesh>().text = (BotData.ATK[i] + GearData.ATK[id1] + GearData.ATK[id2] + GearData.ATK[id4]).ToString();
		}
		if (isEquipDEF) {
			int id3 = PlayerPrefs.GetInt("Setting Gear3");
			int id2 = PlayerPrefs.GetInt("Setting Gear2");
			int id4 = PlayerPrefs.GetInt("Setting Gear4");
			// DEF and ENY sum slots 3, 2 and 4 instead of 1, 2 and 4.
			GetComponent<TextMesh>().text = (BotData.DEF[i] + GearData.DEF[id3] + GearData.DEF[id2] + GearData.DEF[id4]).ToString();
		}
		if (isEquipENY) {
			int id3 = PlayerPrefs.GetInt("Setting Gear3");
			int id2 = PlayerPrefs.GetInt("Setting Gear2");
			int id4 = PlayerPrefs.GetInt("Setting Gear4");
			GetComponent<TextMesh>().text = (BotData.ENY[i] + GearData.ENY[id3] + GearData.ENY[id2] + GearData.ENY[id4]).ToString();
		}
	}
}
