using UnityEngine;

/// <summary>
/// The music plays only when the "BattleMenuMusic" pref is 0, so re-entering a menu does not
/// restart it.
/// </summary>
public class BattleMenuMusic : MonoBehaviour {
	public bool ConMusic;

	// Use this for initialization
	void Start () {
		ConMusic = false;

		if(PlayerPrefs.GetInt("BattleMenuMusic")==0)
		{
			audio.Play();
			PlayerPrefs.SetInt("BattleMenuMusic",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(ConMusic)
		{
			DontDestroyOnLoad(gameObject);
		}
	}
	
	void OnLevelWasLoaded (int level){
		// Build indices 2 and 13 end the carried-over music; these must change if the scene order
		// changes.
		if(level == 2 || level == 13)
		{
			Destroy(gameObject);	
		}
	}
}
