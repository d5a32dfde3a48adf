/*
 * Shop version of the gear box. It shows a gear's sprite and highlights it when it matches
 * Shopping Gear, or it shows the Target's zero-padded ID when isID is set.
 */
using UnityEngine;

public class GearBox : MonoBehaviour {

	public int GearID;
	public GearBox Target;
	public GameObject GearImage;
	public GameObject Choosing;
	public GameObject GearMan;
	public GearImage GI;
	public bool isID;


	// Use this for initialization
	void Start () {
		GearData.Init();
		GearMan = GameObject.Find("GearImage");
		GI = GearMan.GetComponent<GearImage>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!isID)
		{
			GearImage.GetComponent<SpriteRenderer>().sprite = GI.GImage[GearID];
			// Only a missing sprite triggers the fallback here; ownership is not checked.
			if(GI.GImage[GearID] == null)
			{
				GearImage.GetComponent<SpriteRenderer>().sprite = GI.GImage[0];
			}
			
			if(GearID==PlayerPrefs.GetInt("Shopping Gear"))
			{
				Choosing.renderer.enabled = true;
			}
			else
			{
				Choosing.renderer.enabled = false;
			}
		}
		if(isID)
		{
			string Current = Target.GearID.ToString();
			if(Target.GearID<10)
			{
				Current = "00" + Current; 
			}
			else if(Target.GearID<100)
			{
				Current = "0" + Current; 
			}

			GetComponent<TextMesh>().text = Current;
		}
	}
	
	void OnMouseDown(){
		audio.Play();
		// Only gears with a sprite can be selected. GearShoppingPanel reads Shopping Gear to fill
		// in its name, prices and purchase button.
		if(GI.GImage[GearID]!=null)
		{
			PlayerPrefs.SetInt("Shopping Gear",GearID);
		}
	}
}
