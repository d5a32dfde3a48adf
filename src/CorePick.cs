/*
 * On click, plays its audio, stores botKey as 1 and botID as the selected bot, then loads
 * "default" after half a second.
 */
using UnityEngine;
using System.Collections;

public class CorePick : MonoBehaviour {

	public string botKey;
	public int botID;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnMouseDown()
	{
		audio.Play();
		PlayerPrefs.SetInt(botKey, 1);
		PlayerPrefs.SetInt("Setting Bot", botID);
		// Logo reads this flag to skip "beginscene" on later launches.
		PlayerPrefs.SetInt ("Load Game", 1);
		StartCoroutine(Wait(0.5f, "default"));
	}

	IEnumerator Wait(float waitTime, string level)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(level);
	}
}
