/*
 * Pages through a horizontal strip of up to six pages, keeping the current page in the "Page"
 * PlayerPrefs key. Next and previous buttons change the shared static pages, limited to 1 to 6.
 * Each press saves that page and slides PageScroll to x = -7.5 * (pages - 1) over half a second.
 * Number objects read the saved page every frame and show the matching sprite.
 */
using UnityEngine;
using System.Collections;

public class BoardItems : MonoBehaviour 
{
	public int page;
	
	public GameObject PageScroll;
	public bool isNext;
	public bool isPrev;
	public bool isNumb;
    public static int pages;
	
	
	public Sprite[] numb;
	
	public int soundstat;
	public int doIt;
	
	
	
	// Use this for initialization
	void Start () 
	{
		
		pages = PlayerPrefs.GetInt("Page");
		
		soundstat = PlayerPrefs.GetInt("Sound");
	
		doIt = 0;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		int page = PlayerPrefs.GetInt("Page");
		
		if (isNumb == true)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = numb[page];
			// Page 3 gives x = -7.5 * 2 = -15, so each page sits 7.5 units left of the one before.
			PageScroll.transform.position = new Vector3(0 - 7.5f * (page - 1),0,0);
		}
		
		// doIt lets the first Update snap the strip to the saved page once, even on objects that
		// are not number displays.
		if (doIt == 0)
		{
			PageScroll.transform.position = new Vector3(0 - 7.5f * (page -1),0,0);
			doIt = 1;
		}
	}
	
	void OnMouseDown()
	{
		if (isNext == true && pages <6)
		{
			pages = pages + 1;
		}
		if(isPrev == true && pages > 1)
		{
			pages = pages - 1;
		}
		
		audio.Play ();
		PlayerPrefs.SetInt("Page", pages);
		StartCoroutine(Move(PageScroll.transform, PageScroll.transform.position.x, 0 - 7.5f * (pages - 1), 0.5f));
	}
	
	/// <summary>
	/// i rises by deltaTime / time each frame; with time 0.5 the rate is 2, so the slide takes
	/// about half a second. Vector3.Lerp clamps i above 1, so the last step lands on pos.
	/// </summary>
	IEnumerator Move(Transform thisTransform, float start, float pos, float time) 
	{
		
		float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) 
		{
			
		i += Time.deltaTime * rate;
		thisTransform.position = Vector3.Lerp(new Vector3(start,0,0), new Vector3(pos,0,0), i);
		yield return null;
		}
	}
}
