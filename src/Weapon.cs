/*
 * Shows the weapon sprite for the gear in slot 1 or slot 2, looking each ID up in the image array
 * of the WeaponImage on the Weapon Image object.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {
	public Sprite[] image;

	public bool isSlot1;
	public bool isSlot2;
	public GameObject WP;
	public WeaponImage WI;
	// Use this for initialization
	void Start () {
		WP = GameObject.Find("Weapon Image");
		WI = WP.GetComponent<WeaponImage>();
	}
	
	// Update is called once per frame
	void Update () {
		int id1, id2;
		id1 = PlayerPrefs.GetInt("Setting Gear1");
		id2 = PlayerPrefs.GetInt("Setting Gear2");
		if(isSlot1)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = WI.image[id1];
		}
		if(isSlot2)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = WI.image[id2];
		}
	}
}
