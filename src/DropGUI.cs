using UnityEngine;

public class DropGUI : MonoBehaviour {
	
	public DropControl DC;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Best score on the first line, current score on the second.
	guiText.text = "best " + DC.bestScore.ToString () + "\n"+DC.score.ToString();
	}
}
