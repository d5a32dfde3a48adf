using UnityEngine;

public class UserData : MonoBehaviour {

	//PTS is currency
	public static int PTS;

	//Exp is self explanatory, it adds to Level
	public static int EXP;

	//Level is self explanatory
	public static int Level;

    //Ammo count
    public static int Ammo;

    //Max Exp
    public static int[] EXPMax;

	public static void Init(){
        EXPMax = new int[201];
        // GetInt returns 0 for a missing key, so a new player starts with zero points, experience
        // and level.
        PTS = PlayerPrefs.GetInt("Player PTS");
		EXP = PlayerPrefs.GetInt ("Player EXP");
		Level = PlayerPrefs.GetInt ("Player Level");
		// Needed experience per level: 0-10 need 100, 11-20 need 200, and so on up to 91-100
		// needing 1000; 101-199 need 2000. EXPMax[15] is 200.
		for (int i = 0; i < 200; i++) {
			if(i <= 10)
			{
                EXPMax[i] = 100;
			}
			else if(i <= 20)
			{
                EXPMax[i] = 200;
			}
            else if (i <= 30)
            {
                EXPMax[i] = 300;
            }
            else if (i <= 40)
            {
                EXPMax[i] = 400;
            }
            else if (i <= 50)
            {
                EXPMax[i] = 500;
            }
            else if (i <= 60)
            {
                EXPMax[i] = 600;
            }
            else if (i <= 70)
            {
                EXPMax[i] = 700;
            }
            else if (i <= 80)
            {
                EXPMax[i] = 800;
            }
            else if (i <= 90)
            {
                EXPMax[i] = 900;
            }
            else if (i <= 100)
            {
                EXPMax[i] = 1000;
            }
            else if (i > 100)
            {
                EXPMax[i] = 2000;
            }
		}
		// Player was playing the game before
		if (PlayerPrefs.GetInt ("Load Game") == 1) {
			
			PTS = PlayerPrefs.GetInt("Player PTS");
			EXP = PlayerPrefs.GetInt ("Player EXP");
			Level = PlayerPrefs.GetInt ("Player Level");
			// Ammo is read only here, so it loads only when "Load Game" is 1.
			Ammo = PlayerPrefs.GetInt ("Ammo");

			PlayerPrefs.SetInt ("Player PTS", PTS);
			PlayerPrefs.SetInt ("Player EXP", EXP);
			PlayerPrefs.SetInt ("Player Level", Level);
            PlayerPrefs.SetInt("Ammo", Ammo);
        }
	}

	/// <summary>
	/// Writes PTS, EXP, Level and Ammo.
	/// </summary>
	public static void SavePlayerData()
	{
		PlayerPrefs.SetInt ("Player PTS", PTS);
		PlayerPrefs.SetInt ("Player EXP", EXP);
		PlayerPrefs.SetInt ("Player Level", Level);
        PlayerPrefs.SetInt("Ammo", Ammo);
    }



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
