/*
 * Up and down buttons page through a shop list. Each click changes a page number shared through a
 * static field, then slides target vertically to -7.5 units per page over half a second.
 */
using UnityEngine;
using System.Collections;

public class GearShoppingMove : MonoBehaviour {

	private static int page; 
	
	public int pageMax;
	public int Pagex;
	public GameObject target;
	
	public bool isUp;
	public bool isDown;
	
	// Use this for initialization
	void Start () {
		page=1;
	}
	
	// Update is called once per frame
	void Update () {
		Pagex=page;
	}
	
	void OnMouseDown(){
		audio.Play();
		if(isUp && page<pageMax)
		{
			page++;
		}
		if(isDown && page>1)
		{
			page--;
		}
		// Page 3 targets y = -7.5 * 2 = -15, and the slide starts from the current y.
		StartCoroutine(MoveV(target.transform,target.transform.position.y,-7.5f*(page-1),0.5f));
	}

	IEnumerator MoveV(Transform thisTransform,float start, float pos, float time) {
		float i= 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(new Vector3(0,start,0), new Vector3(0,pos,0), i);
			yield return null;
		}
	}
}
