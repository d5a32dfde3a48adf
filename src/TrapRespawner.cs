/*
 * Spawns a random trap prefab at x = 6 whenever the timer passes waitingTime while the battle is
 * not over. The interval shrinks from 9 s to 6 s after 100 s and to 4 s after 160 s.
 */
using UnityEngine;

public class TrapRespawner : MonoBehaviour {
	public GameObject[] Trap;
	public float timer;
	public float waitingTime;
	public BattleController BC;
	public float fintime;

	// Use this for initialization
	void Start () {
		waitingTime = 9f;
	}
	
	// Update is called once per frame
	void Update () {
		fintime += Time.deltaTime;
		timer += Time.deltaTime;
		if(fintime >= 100f)
		{
			waitingTime = 6f;
		}
		if(fintime >= 160f)
		{
			waitingTime = 4f;
		}
		if(!BC.isGameOver)
		{
			if(timer>waitingTime)
			{
				int random = Random.Range(0,Trap.Length);
				// The trap at index 1 spawns lower, at y = -2.77; all other traps spawn at y =
				// -0.903.
				if(random == 1)
				{
					Instantiate(Trap[random],new Vector3(6,-2.77f,0),Quaternion.identity);
				}
				else
				{
					Instantiate(Trap[random],new Vector3(6,-0.903f,0),Quaternion.identity);
				}
				timer = 0;
			}
		}
	}
}
