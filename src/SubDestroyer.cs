/*
 * Destroys any object that enters this trigger tagged ground, rocket, cyberore, oil, energy or
 * screw; objects with other tags are left alone.
 */
using UnityEngine;

public class SubDestroyer : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
		
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "ground")
			Destroy(col.gameObject);
		
		if(col.gameObject.tag == "rocket")
			Destroy(col.gameObject);
		
		if(col.gameObject.tag == "cyberore")
			Destroy(col.gameObject);
		
		if(col.gameObject.tag == "oil")
			Destroy(col.gameObject);
		
		if(col.gameObject.tag == "energy")
			Destroy(col.gameObject);
		
		if(col.gameObject.tag == "screw")
			Destroy(col.gameObject);
	}
}
