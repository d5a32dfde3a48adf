/*
 * An enemy that moves left each frame and loses hp on trigger contacts tagged petbullet1, bullet1
 * or bullet2. The two bullet tags use attack values read from PlayerPrefs at start. Once hp falls
 * to zero or below, Update pays out expGain to the GameManager resources and to the current bot's
 * saved EXP, spawns an explosion and removes the enemy.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

public int hp;
public int def;
public int expGain;
public float speed;
public int botATK1;
public int botATK2;
public GameObject hitted;
public GameObject Explose;
public bool isRandomSpeed;
private int i = 1;

	// Use this for initialization
	void Start () {
    botATK1=PlayerPrefs.GetInt("Current Attack1");
    botATK2=PlayerPrefs.GetInt("Current Attack2");
        if (isRandomSpeed == true)
        {
            // Integer Random.Range excludes its upper bound, so the speed multiplier i is 1, 2 or
            // 3.
            i = Random.Range(1, 4);
        }
        else
        {
            i = 1;
        }
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(new Vector3( - (speed*i) * Time.deltaTime, 0* Time.deltaTime, 0));
        // The payout runs once hp is 0 or below (a killing hit is clamped to 0, a later hit in the
        // same frame goes under it). Each resource and the bot's EXP gain expGain.
        if (hp <= 0)
        {
            BotData.Init();
            // The bot chosen under "Setting Bot" indexes BotData.EXP, and its new total is saved
            // under "EXP ID: " plus that ID.
            int ID = PlayerPrefs.GetInt("Setting Bot");
            GameManager.cyberore += expGain;
            GameManager.oil += expGain;
            GameManager.energy += expGain;
            GameManager.screw += expGain;
            BotData.EXP[ID] = BotData.EXP[ID] + expGain;
            PlayerPrefs.SetInt("EXP ID: " + ID, BotData.EXP[ID]);
            Instantiate(Explose, new Vector3(transform.position.x, transform.position.y,0), Quaternion.identity);
			Destroy(gameObject);
        }
	}

	void OnTriggerEnter2D(Collider2D col)
	{
        if(col.gameObject.tag == "petbullet1")
        {
        hp = hp - 1;
        EnemyHitted(col);
        }
        if(col.gameObject.tag == "bullet1")
        {
            // Damage is attack minus def with a floor of 1, and a hit that would reach zero sets
            // hp to exactly 0. With hp 5 and def 2, attack 4 leaves hp 3, attack 7 leaves 0, and
            // attack 2 leaves 4.
            if (botATK1 >= hp + def)
            {
                hp = 0;
            }
            else if (botATK1 > def)
            {
                hp = hp - (botATK1 - def);
            }
            else
            {
                hp = hp - 1;
            }
        EnemyHitted(col);
        }
        if (col.gameObject.tag == "bullet2")
        {
            if (botATK2 >= hp + def)
            {
                hp = 0;
            }
            else if (botATK2 > def)
            {
                hp = hp - (botATK2 - def);
            }
            else
            {
                hp = hp - 1;
            }
        Instantiate(hitted, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y,0), Quaternion.identity);
        }
	}

void EnemyHitted(Collider2D col){
// Spawns the hit effect where the projectile is, then destroys the projectile.
Instantiate(hitted, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y,0), Quaternion.identity);
Destroy(col.gameObject);
}

}
