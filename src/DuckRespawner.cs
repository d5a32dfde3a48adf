/*
 * Every waitingTime seconds, spawns a random prefab from Cloud at x 6 at a random height, then
 * restarts the timer.
 */
using UnityEngine;

public class DuckRespawner : MonoBehaviour {

    public GameObject[] Cloud;
    public float timer;
    public float waitingTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        if (timer > waitingTime)
        {
            RespawnCloud();
            timer = 0;
        }
	}

    void RespawnCloud()
    {
        int c = Random.Range(0,Cloud.Length);
        // Integer Random.Range excludes its upper bound, so a is 9 to 15 and b is 0.9 to 1.5.
        int a = Random.Range(9,16);
        float b = a/10f;
        Instantiate(Cloud[c], new Vector3 (6,b, 0), Quaternion.identity);
    }
}
