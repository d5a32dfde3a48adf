using UnityEngine;

public class ScreenOrient : MonoBehaviour {
	
	public bool isPortrait;
	public bool isLanscape;
	// Use this for initialization
	void Start () {
		// Portrait wins if both flags are set. With neither set, the orientation is left alone.
		if (isPortrait)
		{
			Screen.orientation = ScreenOrientation.Portrait;
		}
		else if(isLanscape)
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
