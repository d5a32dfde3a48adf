/*
 * Shows the pet slot only when a pet is set under "Setting Gear4". While the battle is running, it
 * then fires PetBullet from just below the slot every waitingTime seconds.
 */
using UnityEngine;

public class PetSlot : MonoBehaviour {

public int PetID;
public BattleController BC;
public GameObject PetBullet;
public float timer;
public float waitingTime;

	// Use this for initialization
	void Start () 
    {
    PetID=PlayerPrefs.GetInt("Setting Gear4");
        // PetID 0 means there is no pet, so the slot is hidden and Update never fires.
        if (PetID != 0)
        {
            gameObject.renderer.enabled = true;
        }
        else
        {
            gameObject.renderer.enabled = false;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        timer += Time.deltaTime;
        if (!BC.isGameOver == true && PetID != 0 && timer > waitingTime)
        {
            Instantiate(PetBullet, new Vector3(transform.position.x, transform.position.y - 0.2f, 0), Quaternion.identity);
            timer = 0;
        }
	}


}
