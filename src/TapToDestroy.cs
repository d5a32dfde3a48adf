using UnityEngine;

public class TapToDestroy : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// A tap on this object's collider removes the object itself.
	/// </summary>
	void OnMouseDown()
	{
		Destroy (gameObject);
	}
}
