using UnityEngine;
using System.Collections;

public class DestroyParentObject : MonoBehaviour {
	
	public GameObject ParentObject;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Tapping plays the click and destroys the assigned ParentObject 0.2 seconds later.
	/// </summary>
	void OnMouseDown()
	{
		audio.Play ();
		StartCoroutine(Wait(0.2f));
	}
	
	IEnumerator Wait(float waitTime) {
		yield return new WaitForSeconds(waitTime);
			Destroy (ParentObject);
	}
}
