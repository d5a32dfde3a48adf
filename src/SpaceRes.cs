/*
 * While the game is not over, spawns Resource every waitingTime seconds at y 6 in a random lane,
 * at x -1.5, 0 or 1.5.
 */
using UnityEngine;

public class SpaceRes : MonoBehaviour
{
	public GameObject Resource;
	public SpaceDashControl SDC;
	
	public float timer;
	public float waitingTime;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		timer += Time.deltaTime;

		if(SDC.isGameOver == false)
		{
			if(timer > waitingTime)
			{
				// Random.Range with int bounds excludes the upper one, so rand is 0, 1 or 2.
				int rand = Random.Range(0,3);

				float pos = 0;
				
				if(rand == 0)
					pos = -1.5f;
				if(rand == 1)
					pos = 0;
				if(rand == 2)
					pos = 1.5f;

				Instantiate(Resource, new Vector3(pos,6,0), Quaternion.identity);
				timer = 0;			
			}
		}
	}
}
