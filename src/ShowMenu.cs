using UnityEngine;

public class ShowMenu : MonoBehaviour {
	
	
	public GameObject Panel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each tap spawns another Panel copy at (0,1,0).
	/// </summary>
	void OnMouseDown()
	{
		audio.Play ();
		Instantiate (Panel, new Vector3(0,1,0), Quaternion.identity);
	}
}
