/*
 * A tap area that makes "Bot1" jump with its BotControl's jumpForce and canJump, and removes
 * itself once the drop game ends.
 */
using UnityEngine;

public class JumpArea : MonoBehaviour {
	
	public GameObject bot;
	public BotControl BC;
	public DropControl DC;
	// Use this for initialization
	void Start () 
	{
		bot = GameObject.Find ("Bot1");
		if (bot != null)
		{
			BC =bot.GetComponent(typeof(BotControl)) as BotControl;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The lookup repeats every frame because the bot is destroyed on game over, which leaves
		// bot null.
		bot = GameObject.Find ("Bot1");
		if (bot != null)
		{
			BC =bot.GetComponent(typeof(BotControl)) as BotControl;
		}

		if (DC.isGameOver == true)
		{
			Destroy (gameObject);
		}
	}
	
	void OnMouseDown()
	{
		if(BC.canJump == true && bot != null)
		{
			bot.rigidbody2D.AddForce(new Vector2(0, BC.jumpForce));
        	// Clearing canJump matches the keyboard jump, so another jump needs a ground collision
        	// first.
        	BC.canJump = false;
		}
	}
}
