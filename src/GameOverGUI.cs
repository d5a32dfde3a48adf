/*
 * Moves this game-over panel to the origin once its controller reports game over. That controller
 * is DC when assigned, SDC when isSpace is set, or BC when isBattle is set.
 */
using UnityEngine;

public class GameOverGUI : MonoBehaviour {
	
	
	public DropControl DC;
	
	
	public SpaceDashControl SDC;
	
	public BattleController BC;
	
	public bool isSpace;
	public bool isBattle;
	
	public bool auplay;
	
	// Use this for initialization
	void Start () {
		auplay = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(DC != null)
		{
			if(DC.isGameOver == true)
			{
				transform.position = new Vector2(0,0);
			}
		}
		
		
		if(isSpace == true && SDC.isGameOver == true)
		{
			transform.position = new Vector2(0,0);
		}
		
		if(isBattle == true && BC.isGameOver == true)
		{
			// Update keeps running after game over, so auplay limits the battle sound to a single
			// play.
			if(auplay == true)
			{
				audio.Play ();
				auplay = false;
			}
			transform.position = new Vector2(0,0);
		}
	}
}
