using UnityEngine;

/// <summary>
/// Counts the space dash obstacles in play, in all (Ocount) and per lane 0, 1 and 2 (LaneCount).
/// </summary>
public class Respawner : MonoBehaviour {

	public int Ocount;
	public int[] LaneCount = new int[3];
}
