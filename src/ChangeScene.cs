/*
 * A button that plays its click and optionally turns off battle music continuation or spawns the
 * black overlay. It then loads toScene after 1 second in battle mode, or 0.5 seconds otherwise.
 */
using UnityEngine;
using System.Collections;

public class ChangeScene : MonoBehaviour {
	
	
	public string toScene;
	public bool isBattleMode;
	
	public BattleMenuMusic BMM;
	public GameObject BM;

    public bool isMission;

    public bool isMaintoB;
    public GameObject black;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		// BMM is only assigned when a "BattleMusic" object is found at tap time.
		BM = GameObject.Find ("BattleMusic");
		if (BM != null)
		{
			BMM = BM.GetComponent(typeof(BattleMenuMusic)) as BattleMenuMusic;
		}
		
		if (isMission)
		{
			BMM.ConMusic = false;
		}

        if (isMaintoB)
        {
            Instantiate(black, new Vector3(0,0,0), Quaternion.identity);
        }
		
		audio.Play ();
		// The "BattleMenuMusic" preference is reset to 0 on every press, before the delayed load.
		PlayerPrefs.SetInt ("BattleMenuMusic", 0);
        if (isBattleMode)
        {
            StartCoroutine(Wait(1.0f, toScene));
        }
        else
        {
            StartCoroutine(Wait(0.5f, toScene));
        }

	}
	
	IEnumerator Wait(float waitTime,string level) {
		yield return new WaitForSeconds(waitTime);
			Application.LoadLevel(level);
	}
}
