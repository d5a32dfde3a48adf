using UnityEngine;

public class testnew : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // Each tap sets landscape-left; nothing here turns it back.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
		
    }
}
