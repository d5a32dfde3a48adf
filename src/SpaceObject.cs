/*
 * Moves this object down its own y axis at speed units per second.
 */
using UnityEngine;

public class SpaceObject : MonoBehaviour
{
	public float speed;

	void Start ()
	{
	
	}

	void Update ()
	{
		transform.Translate(new Vector2(0, -speed * Time.deltaTime));
	}
}
