/*
 * Click handler that loads toScene after one second in battle mode or half a second otherwise.
 */
using UnityEngine;
using System.Collections;

public class QuitButton : MonoBehaviour {

	public string toScene;
	public bool isBattleMode;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Resetting this preference to 0 lets BattleMenuMusic start its music again when it next
		// starts.
		PlayerPrefs.SetInt("BattleMenuMusic",0);
		audio.Play();
		if(isBattleMode)
		{
			StartCoroutine(Wait(1,toScene));
		}
		else
		{
			StartCoroutine(Wait(0.5f,toScene));
		}
	}
	IEnumerator Wait(float waitTime, string level)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(level);
	}
}
