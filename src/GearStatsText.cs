/*
 * Each frame adds the selected bot's base stats to the stats of its four equipped gears, shows the
 * totals as text, and saves them to PlayerPrefs under the Current keys.
 */
using UnityEngine;

public class GearStatsText : MonoBehaviour {

	// Use this for initialization
	void Start () {
		BotData.Init();
		UserData.Init();
		GearData.Init();
	}
	
	// Update is called once per frame
	void Update () {
		int Bot = PlayerPrefs.GetInt("Setting Bot");
		int one, two, three, four;
		one = PlayerPrefs.GetInt("Setting Gear1");
		two = PlayerPrefs.GetInt("Setting Gear2");
		three = PlayerPrefs.GetInt("Setting Gear3");
		four = PlayerPrefs.GetInt("Setting Gear4");
		// Gear 1 adds only to the first attack. Gear 2 adds to the second attack, defense and
		// energy; gear 3 to defense, energy and container; gear 4 to both attacks, defense and
		// energy. For example, base ATK 10 with gear 1 ATK 5 and gear 4 ATK 2 gives ATK1st 17.
		GetComponent<TextMesh>().text = 
		
		
		
		"Level: "+BotData.Level[Bot] +"\n" +
		"ATK1st     "+(BotData.ATK[Bot]+GearData.ATK[one]+GearData.ATK[four])+"\n" +
		"ATK2nd     "+(BotData.ATK[Bot]+GearData.ATK[two]+GearData.ATK[four])+"\n" +
		"DEF        "+(BotData.DEF[Bot]+GearData.DEF[three]+GearData.DEF[two]+GearData.DEF[four])+"\n" +
		"ENY        "+(BotData.ENY[Bot]+GearData.ENY[three]+GearData.ENY[two]+GearData.ENY[four])+"\n" +
		"Container  "+GearData.Container[three];
		
		
		
		// These sums repeat the text formulas, so a change above must be made here too.
		PlayerPrefs.SetInt("Current Attack1",(BotData.ATK[Bot]+GearData.ATK[one]+GearData.ATK[four]));
		PlayerPrefs.SetInt("Current Attack2",(BotData.ATK[Bot]+GearData.ATK[two]+GearData.ATK[four]));
		PlayerPrefs.SetInt("Current Defense",(BotData.DEF[Bot]+GearData.DEF[three]+GearData.DEF[two]+GearData.DEF[four]));
		PlayerPrefs.SetInt("Current Energy",(BotData.ENY[Bot]+GearData.ENY[three]+GearData.ENY[two]+GearData.ENY[four]));
		PlayerPrefs.SetInt("Current Container",GearData.Container[three]);

	}
}
