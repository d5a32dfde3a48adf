/*
 * Moves a duck or a supply item leftward. The duck drops one Supply copy at its own position the
 * first time it reaches x ≤ 0.
 */
using UnityEngine;

public class SupplyDuck : MonoBehaviour {

	public bool isDuck;
	public bool isSupplyment;
	public GameObject Supply;
	public bool drop;

	// Use this for initialization
	void Start () {
		drop=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(isDuck)
		{
			transform.Translate(new Vector3(-2.69f*Time.deltaTime,0,0));
			if(transform.position.x<=0f && drop)
			{
				Instantiate(Supply,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
				drop = false;
			}
		}

		if(isSupplyment)
		{
			transform.Translate(new Vector3(-1.298f*Time.deltaTime,0,0));
		}
	}

	void OnCollisionEnter2D(Collision2D col){
		// On touching groundzone, gravity is turned off and the collider becomes a trigger, so the
		// object stops falling and no longer collides physically.
		if(col.gameObject.tag=="groundzone")
		 {
			gameObject.rigidbody2D.gravityScale=0;
			gameObject.collider2D.isTrigger=true;
		 }
	}
}
