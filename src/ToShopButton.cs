using UnityEngine;
using System.Collections;

public class ToShopButton : MonoBehaviour {

    public int sound;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void OnMouseDown()
    {
        audio.Play();
        // The half-second wait lets the click sound play before "shopscene" loads.
        StartCoroutine(Wait(0.5f, "shopscene"));

    }


    IEnumerator Wait(float waitTime, string level)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel(level);
    }
}
