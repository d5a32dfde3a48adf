/*
 * Parts of the purchase dialog for the gear ID stored under Gear Transaction. The text part names
 * the gear, Yes buys it, and either button destroys ParentObject after a short delay.
 */
using UnityEngine;
using System.Collections;

public class GearBuyConfirm : MonoBehaviour {

	public bool isText;
	public bool isYes;
	public bool isNo;
	public GameObject ParentObject;
	
	// Use this for initialization
	void Start () {
		GearData.Init();
	}
	
	// Update is called once per frame
	void Update () {
		int current = PlayerPrefs.GetInt("Gear Transaction");
		if(isText)
		{
			GetComponent<TextMesh>().text = "Are you sure to purchase "+GearData.Key[current]+" ?";
		}
	}

	void OnMouseDown(){
		int current = PlayerPrefs.GetInt("Gear Transaction");
		if(isYes)
		{
			audio.Play();
			// The purchase happens at once; only the removal of the dialog waits.
			TransactionData.PurchaseGear(current);
			StartCoroutine(Wait(0.3f));
		}
		if(isNo)
		{
			audio.Play();
			StartCoroutine(Wait(0.5f));
		}
	}
	
	IEnumerator Wait(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Destroy(ParentObject);
	}
}
