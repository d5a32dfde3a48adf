/*
 * Each frame reads the four equipped gear IDs from PlayerPrefs and shows the GI.GImage sprite for
 * whichever slot flag is set.
 */
using UnityEngine;

public class EquipGearImage : MonoBehaviour {

	public GearImage GI;
	public bool isOne;
	public bool isTwo;
	public bool isThree;
	public bool isFour;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		int id1 = PlayerPrefs.GetInt("Setting Gear1");
		int id2 = PlayerPrefs.GetInt("Setting Gear2");
		int id3 = PlayerPrefs.GetInt("Setting Gear3");
		int id4 = PlayerPrefs.GetInt("Setting Gear4");
		if(isOne)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = GI.GImage[id1];
		}
		if(isTwo)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = GI.GImage[id2];
		}
		if(isThree)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = GI.GImage[id3];
		}
		// Each branch overwrites the sprite, so if several flags are set, the last one checked
		// (isFour) wins.
		if(isFour)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = GI.GImage[id4];
		}
	}
}
