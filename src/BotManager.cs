/*
 * On the first run seeds the saved data. It detects this through "Load Game", which GetInt returns
 * as 0 when the key is unset. It sets each resource to 10000, the page to 1 and the selected bot
 * to 0, and zeroes every listed bot part key. Setting "Load Game" to 1 at the end makes every
 * later Start skip the whole block.
 */
using UnityEngine;

public class BotManager : MonoBehaviour {
	
	public int loadgame;
	
	public Sprite Upgraded;
	public Sprite[] BabyForm;
	public Sprite[] UpgradedForm;
	public Sprite[] CoreForm;
	
	
	// Use this for initialization
	void Start () 
	{
		loadgame = PlayerPrefs.GetInt ("Load Game");
		if (loadgame == 0)
		{
			// GameManager's Start loads these four resource keys into its static counters.
			PlayerPrefs.SetInt ("Cyber Ore", 10000);
			PlayerPrefs.SetInt ("Oil", 10000);
			PlayerPrefs.SetInt ("Energy", 10000);
			PlayerPrefs.SetInt ("Screw", 10000);
			
			// BoardItems reads this key to restore the page strip position.
			PlayerPrefs.SetInt ("Page", 1);
			
			PlayerPrefs.SetInt ("Setting Bot", 0);
			
			
			PlayerPrefs.SetInt("Titan - W01", 0);
			PlayerPrefs.SetInt("Titan - S02", 0);
			PlayerPrefs.SetInt("Titan - O03", 0);
			PlayerPrefs.SetInt("Titan - G04", 0);
		
			
			PlayerPrefs.SetInt("Mythic - B01", 0);
			
			
			PlayerPrefs.SetInt("Falcon - LW1", 0);
			PlayerPrefs.SetInt("Falcon - RW2", 0);
			PlayerPrefs.SetInt("Falcon - SW3", 0);
			PlayerPrefs.SetInt("Falcon - CW4", 0);
		
			
			PlayerPrefs.SetInt("Wyvern - BO1", 0);
			PlayerPrefs.SetInt("Wyvern - BR2", 0);
			PlayerPrefs.SetInt("Wyvern - BS3", 0);
			PlayerPrefs.SetInt("Wyvern - BC4", 0);
			PlayerPrefs.SetInt("Wyvern - BG5", 0);
			
			
			PlayerPrefs.SetInt("Assault - B01", 0);
			PlayerPrefs.SetInt("Assault - W02", 0);
			PlayerPrefs.SetInt("Assault - V03", 0);
			PlayerPrefs.SetInt("Assault - BGX", 0);
			
			PlayerPrefs.SetInt("Easter Bot - E01", 0);
			PlayerPrefs.SetInt("Ducktub Bot - D01", 0);
			
			PlayerPrefs.SetInt("Easter Bot - E02", 0);
			PlayerPrefs.SetInt("Ducktub Bot - D02", 0);
		
			PlayerPrefs.SetInt("Load Game", 1);
		}
			
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
