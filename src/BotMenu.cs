using UnityEngine;

/// <summary>
/// No behaviour.
/// </summary>
public class BotMenu : MonoBehaviour {
	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
