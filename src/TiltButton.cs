/*
 * Lets a click toggle whether the bot named "Bot1" may tilt, by swapping this button's sprite and
 * setting canTilt on that bot's BotControl.
 */
using UnityEngine;

public class TiltButton : MonoBehaviour {

	public GameObject bot;
	public BotControl BC;

	public int buttonCount;

	public Sprite spriteCan;
	public Sprite spriteCant;

	// Use this for initialization
	void Start () {

		bot = GameObject.Find ("Bot1");
		if (bot != null)
			BC = bot.GetComponent<BotControl> ();

		buttonCount = 2;
		
	}
	
	// Update is called once per frame
	void Update () {

		bot = GameObject.Find ("Bot1");
		if (bot != null)
			BC = bot.GetComponent<BotControl> ();


	}

	void OnMouseDown ()
	{

		buttonCount ++;
		audio.Play();

		// Even counts allow tilting. Start sets the count to 2, so the first click makes 3 and
		// turns tilting off.
		if (buttonCount % 2 == 0) {

			gameObject.GetComponent<SpriteRenderer>().sprite = spriteCan;

			BC.canTilt = true;

		} 
		else 
		{
			
			gameObject.GetComponent<SpriteRenderer>().sprite = spriteCant;

			BC.canTilt = false;

		}

	}
}
