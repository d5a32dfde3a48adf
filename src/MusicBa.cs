using UnityEngine;

public class MusicBa : MonoBehaviour
{
    public BattleController BC;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Nothing here unmutes, so the music stays silent after game over.
		if (BC.isGameOver)
        {
            gameObject.GetComponent<AudioSource>().mute = true ;
        }
	}
}
