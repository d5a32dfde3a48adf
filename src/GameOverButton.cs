/*
 * A game-over button that plays its click only when the sound setting is nonzero. After 0.5
 * seconds it loads the "default" scene for home, or ReplayString for replay.
 */
using UnityEngine;
using System.Collections;

public class GameOverButton : MonoBehaviour {
	
	public bool isHome;
	public bool isReplay;
	public string ReplayString;
	public bool isRank;
	
	public GameManager GM;
	public GameObject GameMan;
	
	
	public GameObject musics;
	
	// Use this for initialization
	void Start () 
	{
		// A "Game Manager" object must exist in the scene, because GM is used on every tap.
		GameMan = GameObject.Find ("Game Manager");
		GM = GameMan.GetComponent (typeof(GameManager)) as GameManager;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown()
	{
		if(GM.sound != 0)
		{
			audio.Play ();
		}
		if(isHome)
		{
			StartCoroutine(Wait(0.5f,"default"));
		}
		// isHome and isReplay are separate checks, so if both are set, two loads are started.
		if(isReplay)
		{
			StartCoroutine(Wait(0.5f,ReplayString));
		}
	}
	
	IEnumerator Wait(float waitTime,string level) {
		yield return new WaitForSeconds(waitTime);
			Application.LoadLevel(level);
	}
}
