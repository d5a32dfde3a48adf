using UnityEngine;

/// <summary>
/// Holds sprites indexed by gear ID, for Weapon.
/// </summary>
public class WeaponImage : MonoBehaviour {
	public Sprite[] image;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
