/*
 * A shield piece follows the object named "Bot1" each frame: 0.6 to its left or right, turned 90
 * degrees for those sides, or 0.7 above it. When an "sobject" touches it, the shield scores a
 * point and frees that obstacle's lane and total counts in the Respawner. It also gives the bot
 * selected in PlayerPrefs 5 saved EXP, then spawns an explosion and destroys the obstacle.
 */
using UnityEngine;

public class Shield : MonoBehaviour {

	public GameObject Bot;
	public BotVehicle BV;

	public GameObject Explosion;

	public int ShieldPos;

	public Respawner R;
	public GameObject RObject;
	public SpaceDashControl SDC;

	public GameObject Scontrol;

	public bool isLeft;
	public bool isRight;

	// Use this for initialization
	void Start () {
		if(isLeft)
		{
			transform.localEulerAngles = new Vector3(0,0,90);
		}
		if(isRight)
		{
			transform.localEulerAngles = new Vector3(0,0,-90);
		}
	}
	
	// Update is called once per frame
	void Update () {
		Bot = GameObject.Find("Bot1");
		if(Bot != null)
		{
			BV = Bot.GetComponent<BotVehicle>();
			if(isLeft)
			{
				transform.position = new Vector3((Bot.transform.position.x-0.6f),(Bot.transform.position.y),0);
			}
			else if(isRight)
			{
				transform.position = new Vector3((Bot.transform.position.x+0.6f),(Bot.transform.position.y),0);
			}
			else
			{
				transform.position = new Vector3((Bot.transform.position.x),(Bot.transform.position.y+0.7f),0);
			}
		}

		RObject = GameObject.Find("Respawner");
		R = RObject.GetComponent<Respawner>();
		
		Scontrol = GameObject.Find("Space Dash Control");
		SDC = Scontrol.GetComponent<SpaceDashControl>();
	}

	/// <summary>
	/// BV is whatever Update last cached, so Bot1 must have been found at least once.
	/// </summary>
	void DestroyThis()
	{
		BV.canShield = true;
		Destroy(this.gameObject);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "sobject")
		{
			SDC.score++;
			// The lane lowered is the obstacle's own: lanes 0, 1 and 2 sit at x -1.5, 0 and 1.5.
			ShieldPos = Mathf.RoundToInt(col.transform.position.x / 1.5f) + 1;
			R.LaneCount[ShieldPos]--;
			R.Ocount--;

			int a = PlayerPrefs.GetInt("Setting Bot");
			BotData.EXP[a] += 5;			
			// The key includes the bot index, so each bot keeps its own saved EXP total.
			PlayerPrefs.SetInt("EXP ID: " +  a, BotData.EXP[a]);

			Instantiate(Explosion, new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y,0), Quaternion.identity);
			Destroy(col.gameObject);
		}
	}
}
