using UnityEngine;

public class Warning : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void DestroyThis()
    {
        Destroy(gameObject);
    }

    void PlayAudio()
    {
        // Requires an AudioSource on this object.
        audio.Play();
    }
}
