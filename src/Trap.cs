using UnityEngine;

/// <summary>
/// Moves left at the road-item speed of 1.298 units per second.
/// </summary>
public class Trap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(-1.298f*Time.deltaTime,0,0));
	}
}
