using UnityEngine;

public class SGUIScore : MonoBehaviour {

	public SpaceDashControl SDC;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Best score sits on the first line and the current score on the second.
		this.guiText.text = "best " + SDC.bestScore.ToString() + "\n" + SDC.score.ToString();
	}
}
