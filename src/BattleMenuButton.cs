/*
 * Plays the click sound when clicked, then loads the toScene scene after a delay: one second in
 * battle mode, otherwise half a second.
 */
using UnityEngine;
using System.Collections;

public class BattleMenuButton : MonoBehaviour {

	public string toScene;
	public bool isBattleMode;
	public BattleMenuMusic BMM;
	public GameObject BM;

	// Use this for initialization
	void Start () {
		BM = GameObject.Find("BattleMusic");
		BMM = BM.GetComponent<BattleMenuMusic>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		audio.Play();
		if(isBattleMode)
		{
			StartCoroutine(Wait(1,toScene));
		}
		else
		{
			// Setting ConMusic makes the BattleMusic object mark itself to survive scene loads in
			// its own Update.
			BMM.ConMusic = true;
			StartCoroutine(Wait(0.5f,toScene));
		}
	}
	IEnumerator Wait(float waitTime, string level)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(level);
	}

}
