using UnityEngine;

/// <summary>
/// Scrolls back1 left and keeps back2 glued beside it, so the two tiles read as one endless strip.
/// </summary>
public class ScrollBack : MonoBehaviour {
	
	//Game Object Variable
	public GameObject back1; // Original Background
	public GameObject back2; // Spare Background to replace original
	
	//float Variable
	public float speed; // Speed of Background
	public float position; // End of Original Background
	public float size;

	// Use this for initialization
	void Start () {
		size=back1.renderer.bounds.size.x;
	}
	
	// Update is called once per frame
	void Update () {
		back1.transform.Translate(new Vector3(-speed* Time.deltaTime,0,0));

		// back2 stays on whichever side it is already on, so the pair never swaps order while
		// moving.
		if(back2.transform.position.x>back1.transform.position.x){
			// The offsets 13.7 and 13.725 are fixed and differ from each other; the measured size
			// is not used for this.
			back2.transform.position=back1.transform.position+new Vector3(13.7f,0,0);
		}else{
			back2.transform.position=back1.transform.position-new Vector3(13.725f,0,0);
		}

		//Original Background Position Code
		if(back1.transform.position.x <= -position)
		{
			back1.transform.position = new Vector3(position,-2.98f,0);
		}
		
		//Spare Background Position Code
		if(back2.transform.position.x <= -position)
		{
			back2.transform.position = new Vector3(position,-2.98f,0);
		}
	}
}
