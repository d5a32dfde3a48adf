using UnityEngine;

public class BotDestroyer : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Removes any solid "bot"-tagged object that hits it. No explosion and no game-over flag.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "bot")
		{
			Destroy(col.gameObject);
		}
	}
	
}
