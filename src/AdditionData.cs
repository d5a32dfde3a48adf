/*
 * Spends a bot's stat points: AddENY, AddATK and AddDEF each move one point from BotData.PTS into
 * one stat and write both values to PlayerPrefs at once. Init must run first, because it builds
 * the arrays these methods index.
 */
using UnityEngine;

public class AdditionData : MonoBehaviour
{
	public static void Init()
	{
		BotData.Init();
		UserData.Init();
	}

	void Update ()
	{
	
	}
	
	public static void AddENY(int id)
	{
		// With PTS at 0 the call changes nothing and writes nothing.
		if(BotData.PTS[id] >= 1)
		{
			BotData.ENY[id] += 1;
			BotData.PTS[id] -= 1;
			
			PlayerPrefs.SetInt("PTS ID: " + id.ToString(), BotData.PTS[id]);
			PlayerPrefs.SetInt("ENY ID: " + id.ToString(), BotData.ENY[id]);
		}
	}
	
	public static void AddATK(int id)
	{
		if(BotData.PTS[id] >= 1)
		{
			BotData.ATK[id] += 1;
			BotData.PTS[id] -= 1;
			
			PlayerPrefs.SetInt("PTS ID: " + id.ToString(), BotData.PTS[id]);
			PlayerPrefs.SetInt("ATK ID: " + id.ToString(), BotData.ATK[id]);
		}
	}
	
	public static void AddDEF(int id)
	{
		if(BotData.PTS[id] >= 1)
		{
			BotData.DEF[id] += 1;
			BotData.PTS[id] -= 1;
			
			PlayerPrefs.SetInt("PTS ID: " + id.ToString(), BotData.PTS[id]);
			PlayerPrefs.SetInt("DEF ID: " + id.ToString(), BotData.DEF[id]);
		}
	}
}
