/*
 * Removes obstacles and vehicles that reach one of three lane-end triggers, chosen by
 * DestroyerNumber 0 to 2. An "sobject" lowers the Respawner's total count and that lane's count
 * before it is destroyed. An "svehicle" is destroyed and scores one point unless the game is over.
 */
using UnityEngine;

public class SDestroyer : MonoBehaviour
{
	public int DestroyerNumber;
	public GameObject Res;
	public Respawner R;

	public GameObject SDControl;
	public SpaceDashControl SDC;
	
	void Start()
	{
		Res = GameObject.Find("Respawner");
		// Both lookups need objects with these exact names in the scene before any trigger fires.
		R = Res.GetComponent<Respawner>();

		SDControl = GameObject.Find("Space Dash Control");
		SDC = SDControl.GetComponent<SpaceDashControl> ();
	}

	void Update()
	{

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// Any DestroyerNumber other than 0, 1 or 2 ignores every collider.
		if(DestroyerNumber == 0)
		{
			if(col.gameObject.tag == "sobject")
			{
				R.Ocount--;
				R.LaneCount[0]--;
				Destroy(col.gameObject);
			}
			else if(col.gameObject.tag == "svehicle")
			{
				if(!SDC.isGameOver)
				{
					SDC.score += 1;
				}
				Destroy(col.gameObject);
			}
		}
		if(DestroyerNumber == 1)
		{
			if(col.gameObject.tag == "sobject")
			{
				R.Ocount--;
				R.LaneCount[1]--;
				Destroy(col.gameObject);
			}
			else if(col.gameObject.tag == "svehicle")
			{
				if(!SDC.isGameOver)
				{
					SDC.score += 1;
				}
				Destroy(col.gameObject);
			}
		}
		if(DestroyerNumber == 2)
		{
			if(col.gameObject.tag == "sobject")
			{
				R.Ocount--;
				R.LaneCount[2]--;
				Destroy(col.gameObject);
			}
			else if(col.gameObject.tag == "svehicle")
			{	

				if(!SDC.isGameOver)
				{
					SDC.score += 1;
				}
				Destroy(col.gameObject);
			}
		}
	}
}
