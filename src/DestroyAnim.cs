/*
 * Each frame, looks up the object named Bot1, keeps this object across scene loads if isMaintoB is
 * set, and pins it beside Bot1 if isMelee is set.
 */
using UnityEngine;

public class DestroyAnim : MonoBehaviour {

public bool isMelee;
public GameObject Bot;
public bool isMaintoB;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        Bot = GameObject.Find("Bot1");
        if(isMaintoB == true){
            DontDestroyOnLoad(gameObject);	
        }
        if(isMelee == true){
            // For example, with Bot1 at (1, 2) this object sits at (1.4, 1.9, 0).
            gameObject.transform.position = new Vector3 (Bot.transform.position.x+0.4f,Bot.transform.position.y-0.1f,0);
        }
	}

	void DestroyThis(){
		Destroy (gameObject);
	}
}
