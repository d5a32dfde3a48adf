/*
 * Drives the shop's detail panel, where each instance shows one field chosen by its flags for the
 * gear ID saved as Shopping Gear. The purchase-button instance hides its sprite once the gear's
 * own preference key is nonzero. When clicked, it checks the player's four resources against the
 * gear's prices and opens either the Confirm or the PurchaseFail prefab at the origin. The
 * purchase itself is left to the confirm dialog, which reads Gear Transaction.
 */
using UnityEngine;

public class GearShoppingPanel : MonoBehaviour {

	public bool isName;
	public bool isDescription;
	public bool isImage;
	public bool isOrePrice;
	public bool isOilPrice;
	public bool isScrewPrice;
	public bool isEnergyPrice;
	public bool isPurchaseButton;
	public Sprite Purchase;
	public GameObject PurchaseFail;
	public GameObject Confirm;
	public GearImage GI;
	
	// Use this for initialization
	void Start () {
		GearData.Init();
	}
	
	// Update is called once per frame
	void Update () {
		int current = PlayerPrefs.GetInt("Shopping Gear");
		if(isName)
		{
			GetComponent<TextMesh>().text = GearData.Key[current];
		}
		if(isDescription)
		{
			GetComponent<TextMesh>().text = GearData.Description[current];
		}
		if(isImage)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = GI.GImage[current];
			if(GI.GImage[current] == null)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = GI.GImage[0];
			}
		}
		if(isOrePrice)
		{
			GetComponent<TextMesh>().text = GearData.OrePrice[current].ToString();
		}
		if(isOilPrice)
		{
			GetComponent<TextMesh>().text = GearData.OilPrice[current].ToString();
		}
		if(isScrewPrice)
		{
			GetComponent<TextMesh>().text = GearData.ScrewPrice[current].ToString();
		}
		if(isEnergyPrice)
		{
			GetComponent<TextMesh>().text = GearData.EnergyPrice[current].ToString();
		}
		if(isPurchaseButton)
		{
			// A nonzero value under the gear's name means it is owned, so the Purchase sprite is
			// cleared.
			if(PlayerPrefs.GetInt(GearData.Key[current]) != 0)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = null;
			}
			else
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = Purchase;
			}
		}
	}

	void OnMouseDown(){
		if(isPurchaseButton)
		{
			GearData.Init();
			int current = PlayerPrefs.GetInt("Shopping Gear");
			bool CanPurchase = PurchaseGear(current);
			if(CanPurchase)
			{
				// Saves the ID separately, so the dialog buys this gear even if Shopping Gear
				// changes while it is open.
				PlayerPrefs.SetInt("Gear Transaction",current);
				Instantiate(Confirm,new Vector3(0,0,0),Quaternion.identity);
			}
			else
			{
				Instantiate(PurchaseFail,new Vector3(0,0,0),Quaternion.identity);
			}
		}
	}

	bool PurchaseGear(int id)
	{
		// Every resource must cover its price. For example, enough ore, oil and energy but one
		// screw short returns false.
		if((GameManager.cyberore>=GearData.OrePrice[id]) && (GameManager.oil>=GearData.OilPrice[id]) && (GameManager.energy>=GearData.EnergyPrice[id]) && (GameManager.screw>= GearData.ScrewPrice[id]))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
}
