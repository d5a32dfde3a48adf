using UnityEngine;

/// <summary>
/// The space dash craft's state, read and changed by ShipControl and Shield. It starts in the middle
/// lane (1, at x 0) and may move to either side and raise a shield.
/// </summary>
public class BotVehicle : MonoBehaviour {

	public int BotPosition = 1;
	public bool canMove = true;
	public bool CanMoveLeft = true;
	public bool CanMoveRight = true;
	public bool canShield = true;
	// Seconds a lane slide takes.
	public float BotSpeed = 0.5f;

	public GameObject Shield;
	public GameObject ShieldLeft;
	public GameObject ShieldRight;
}
