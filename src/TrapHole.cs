using UnityEngine;

public class TrapHole : MonoBehaviour {
	public bool isTrapHole;
	public bool isTrapDestroy;
	public GameObject bot;
	public bool isTouch;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Looks up "Bot1" by name every frame; bot becomes null if that object is absent.
		bot=GameObject.Find("Bot1");
		transform.Translate(new Vector3(-1.298f*Time.deltaTime,0,0));
	}

	void OnTriggerEnter2D (Collider2D col){
	}

	/// <summary>
	/// isTouch is set only when isTrapDestroy is on and the collider is tagged "bot"; nothing here
	/// clears it.
	/// </summary>
	void OnCollisionEnter2D (Collision2D col){
		if(isTrapDestroy && col.gameObject.tag=="bot")
		{
			isTouch = true;
		}
	}
}
