/*
 * Holds the drop mode's game state flags and score. Each frame it stores the score under "Drop
 * Best Score" when it beats the saved best.
 */
using UnityEngine;

public class DropControl : MonoBehaviour 
{
	
	
	public bool isGameScene;
	public bool isGameOver;
	public bool isPause;
	public int score;
	public int bestScore;
	
	public GameObject FullAd;
	
	public int adcount;
	
	// Use this for initialization
	void Start () 
	{
		adcount = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		bestScore =  PlayerPrefs.GetInt("Drop Best Score");
		if(score > bestScore)
		{
			bestScore = score;
			PlayerPrefs.SetInt("Drop Best Score", bestScore);
		}
		
		
		// adcount moves from 0 to 1 on the first game-over frame when ads are not removed, and
		// stays at 1 after that.
		if (isGameOver == true && GameManager.AdRemove == false)
		{
			if (adcount == 0)
			{
				adcount++;
			}
		}
		


	}
}
