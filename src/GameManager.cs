/*
 * Keeps the four resource counts as static ints, shared with BotControl, which increments them on
 * pickups. They are loaded from PlayerPrefs in Start, or through the static Init. Every frame
 * Update copies them to the public instance fields, writes them back and calls PlayerPrefs.Save.
 * Sound and music are re-read each frame, so setting changes made elsewhere show up here.
 */
using UnityEngine;

public class GameManager : MonoBehaviour 
{
	
	
	public static int cyberore;
	
	public static int oil;
	
	public static int energy;
	
	public static int screw;

    public static bool AdRemove;
	
	public int sound;
	public int music;
	
	public int SettingBotID;
	
	public int OreQ;
	public int OilQ;
	public int EnergyQ;
	public int ScrewQ;

    /// <summary>
    /// Init is static, so the counters can be loaded without a GameManager instance.
    /// </summary>
    public static void Init()
    {

        cyberore = PlayerPrefs.GetInt("Cyber Ore");

        oil = PlayerPrefs.GetInt("Oil");

        energy = PlayerPrefs.GetInt("Energy");

        screw = PlayerPrefs.GetInt("Screw");
    }

    private void ResourcesSave()
    {
        PlayerPrefs.SetInt("Cyber Ore", cyberore);

        PlayerPrefs.SetInt("Oil", oil);

        PlayerPrefs.SetInt("Energy", energy);

        PlayerPrefs.SetInt("Screw", screw);
    }
	// Use this for initialization
	void Start ()
    {

		cyberore = PlayerPrefs.GetInt("Cyber Ore");
		
		oil = PlayerPrefs.GetInt("Oil");
		
		energy = PlayerPrefs.GetInt("Energy");
		
		screw = PlayerPrefs.GetInt("Screw");
		
		sound = PlayerPrefs.GetInt("Sound");
		music = PlayerPrefs.GetInt("Music");
        
	}
	
	// Update is called once per frame
	void Update ()
    {
		OreQ = cyberore;
		OilQ = oil;
		ScrewQ = screw;
		EnergyQ = energy;
		PlayerPrefs.SetInt("Cyber Ore", cyberore);
		
		PlayerPrefs.SetInt("Oil", oil);
		
		PlayerPrefs.SetInt("Energy", energy);
		
		PlayerPrefs.SetInt("Screw", screw);
		
		sound = PlayerPrefs.GetInt("Sound");
		music = PlayerPrefs.GetInt("Music");
		
		// Saving every frame writes collected items to disk right away.
		PlayerPrefs.Save ();
	}
}
