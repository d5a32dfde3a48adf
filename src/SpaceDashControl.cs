/*
 * Keeps the best score stored in PlayerPrefs up to date with score, and raises adcount once on
 * game over while ads are not removed.
 */
using UnityEngine;

public class SpaceDashControl : MonoBehaviour
{
	public int score;
	public int bestScore;
	
	public bool isGameOver;
	
	public GameObject FullAd;
	
	public int adcount;
	
	void Start ()
	{
		adcount = 0;
	}
	
	void Update ()
	{	
		bestScore = PlayerPrefs.GetInt("Space Best Score");
		
		if(score > bestScore)
		{
			bestScore = score;
			PlayerPrefs.SetInt("Space Best Score", bestScore);
		}
		
		if(isGameOver && GameManager.AdRemove == false && adcount == 0)
		{
			adcount++;
		}
	}
}
