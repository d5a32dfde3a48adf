using UnityEngine;

/// <summary>
/// Sprites indexed by gear ID; null entries mean the gear has no image.
/// </summary>
public class GearImage : MonoBehaviour {

	public Sprite[] GImage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
