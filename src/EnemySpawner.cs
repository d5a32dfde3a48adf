/*
 * Spawns a random enemy prefab at x 6 whenever timer passes waitingTime, unless the battle
 * controller reports game over. The spawn interval shortens as fintime grows.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

public GameObject[] Enemy;
public float timer;
public float waitingTime;
public BattleController BC;
public float fintime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        fintime += Time.deltaTime;
        timer += Time.deltaTime;
        // After 100 seconds the interval becomes 1.65, and from 160 seconds on the later check
        // sets it to 1.2 each frame.
        if (fintime >= 100)
        {
            waitingTime = 1.65f;
        }
        if (fintime >= 160)
        {
            waitingTime = 1.2f;
        }
        if (!BC.isGameOver == true && timer > waitingTime)
        {
            RespawnEnemy();
            timer = 0;
        }
	}

    void RespawnEnemy(){
        int a = Random.Range(0,Enemy.Length);
        Instantiate(Enemy[a], new Vector3 (6,-0.572f, 0), Quaternion.identity);
    }
}
