/*
 * Shows one gear in the gear-setting grid, or, when isID is set, the Target gear's ID as
 * three-digit text. Clicking an owned gear equips it in the slot for its type.
 */
using UnityEngine;

public class BotGearBox : MonoBehaviour {

	public int GearID;
	public BotGearBox Target;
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
			// Falls back to sprite 0 when the gear has no image or when the preference stored
			// under the gear's name is still 0.
			if(GI.GImage[GearID] == null || PlayerPrefs.GetInt(GearData.Key[GearID])==0)
			{
				GearImage.GetComponent<SpriteRenderer>().sprite = GI.GImage[0];
			}

			if(GearID==PlayerPrefs.GetInt("Setting Gear1")||GearID==PlayerPrefs.GetInt("Setting Gear2")||GearID==PlayerPrefs.GetInt("Setting Gear3")||GearID==PlayerPrefs.GetInt("Setting Gear4"))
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
			// Zero-pads the ID to three digits, so 7 becomes 007 and 42 becomes 042; 100 and above
			// are left as is.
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
		if(PlayerPrefs.GetInt(GearData.Key[GearID])!=0)
		{
			// The key is Setting Gear plus the gear's type, so a type 2 gear writes Setting Gear2
			// and replaces the gear in that slot.
			PlayerPrefs.SetInt("Setting Gear"+GearData.Type[GearID].ToString(),GearID);
		}
	}
}
