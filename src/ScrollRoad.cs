using UnityEngine;

/// <summary>
/// Same two-tile scroll as ScrollBack, but each tile takes a random road sprite when it wraps.
/// </summary>
public class ScrollRoad : MonoBehaviour {
	
	//Game Object Variable
	public GameObject back1; // Original Background
	public GameObject back2; // Spare Background to replace original
	
	//float Variable
	public float speed; // Speed of Background
	public float position; // End of Original Background
	public float size;

	public Sprite[] background;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		back1.transform.Translate(new Vector3(-speed* Time.deltaTime,0,0));

		if(back2.transform.position.x>back1.transform.position.x){
			back2.transform.position=back1.transform.position+new Vector3(12.98f,0,0);
		}else{
			back2.transform.position=back1.transform.position-new Vector3(12.98f,0,0);
		}


		//Original Background Position Code
		if(back1.transform.position.x <= -position)
		{
			int random1 = Random.Range(0,background.Length);
			back1.GetComponent<SpriteRenderer>().sprite=background[random1];
			// Resets y to -0.28, which overrides any vertical offset set in the scene.
			back1.transform.position = new Vector3(position,-0.28f,0);
		}
		
		//Spare Background Position Code
		if(back2.transform.position.x <= -position)
		{
			int random1 = Random.Range(0,background.Length);
			back2.GetComponent<SpriteRenderer>().sprite=background[random1];
			back2.transform.position = new Vector3(position,-0.28f,0);
		}
	}
}
