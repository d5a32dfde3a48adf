/*
 * Turns presses on three buttons into actions on the object named Bot1: left and right step its
 * BotVehicle between lanes 0, 1 and 2 and slide it there, and the shield button spawns three
 * shield prefabs around it. BotVehicle.canMove works as a lock that a press clears and Move sets
 * again when the slide ends.
 */
using UnityEngine;
using System.Collections;

public class ShipControl : MonoBehaviour
{
	public GameObject Bot;
	public BotVehicle BV;
	
	public bool isLeft;
	public bool isRight;
	public bool isShield;
	
	public int soundcheck;
	
	void Start ()
	{
		Bot = GameObject.Find ("Bot1");
		
		soundcheck = PlayerPrefs.GetInt("Sound");
	}
	
	void Update ()
	{
		Bot = GameObject.Find ("Bot1");

		if(Bot != null)
		{
			BV = Bot.GetComponent<BotVehicle>();
		}
		
		if(BV.BotPosition == 2 && BV.CanMoveRight == false)
		{
			BV.canMove = true;
		}
		
		if(BV.BotPosition == 0 && BV.CanMoveLeft == false)
		{
			BV.canMove = true;
		}
	}

	void OnMouseDown()
	{
		if(isLeft)
		{
			if(BV.canMove)
			{
				if(Bot != null)
				{
					if(soundcheck != 0)
					{
						audio.Play();
					}

					BV.canMove = false;
					BV.CanMoveRight = true;

					// Pressing left in lane 0 with CanMoveLeft false keeps the position at 0 and
					// starts no move, so canMove stays false until Update sees the edge lane and
					// reopens it.
					if(BV.BotPosition > 0)
					{
						BV.BotPosition--;
					}
					
					// Reaching lane 1 by a left press means the bot came from lane 2, so it slides
					// from x 1.5 to 0.
					if(BV.BotPosition == 1)
					{
						StartCoroutine(Move(Bot.transform, 1.5f, 0.0f, BV.BotSpeed));
					}
					
					if(BV.BotPosition == 0 && BV.CanMoveLeft)
					{
						BV.canMove = true;
						StartCoroutine(Move(Bot.transform, 0.0f, -1.5f, BV.BotSpeed));
						BV.CanMoveLeft = false;
					}					
				}
			}
		}
		
		if(isRight)
		{
			if(BV.canMove)
			{
				if(Bot != null)
				{	
					if(soundcheck != 0)
					{
						audio.Play();
					}

					BV.canMove = false;
					BV.CanMoveLeft = true;
					
					if(BV.BotPosition < 2)
					{
						BV.BotPosition++;
					}
					
					if(BV.BotPosition == 2 && BV.CanMoveRight)
					{
						BV.canMove = true;
						StartCoroutine(Move(Bot.transform, 0.0f, 1.5f, BV.BotSpeed));
						BV.CanMoveRight = false;
					}
					
					if(BV.BotPosition == 1)
					{
						StartCoroutine(Move(Bot.transform, -1.5f, 0.0f, BV.BotSpeed));
					}
				}
			}
		}
		
		if(isShield)
		{
			if(BV.canShield)
			{
				if(Bot != null)
				{
					if(soundcheck != 0)
					{
						audio.Play();
					}

					BV.canShield = false;
					
					Instantiate(BV.Shield, new Vector3(Bot.transform.position.x, Bot.transform.position.y + 0.7f, 0), Quaternion.identity);
					Instantiate(BV.ShieldLeft, new Vector3(Bot.transform.position.x - 0.6f, Bot.transform.position.y, 0), Quaternion.identity);
					Instantiate(BV.ShieldRight, new Vector3(Bot.transform.position.x + 0.6f, Bot.transform.position.y, 0), Quaternion.identity);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Lerps x from start to pos at fixed y -2.4 over time seconds; e.g. time 0.5 gives rate 2, so
	/// i passes 1 after about half a second and Lerp clamps the last step to pos.
	/// </summary>
	private	IEnumerator Move(Transform thisTransform, float start, float pos, float time) 
	{
		float i = 0.0f;
		float rate = 1.0f/time;
		

		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			
			if(Bot != null)
			{
				BV.canMove = false;
				thisTransform.position = Vector3.Lerp(new Vector3(start,-2.4f,0), new Vector3(pos,-2.4f,0), i);
			}
			yield return null;
		}
		
		BV.canMove = true;

	}
}
