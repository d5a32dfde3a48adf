using UnityEngine;

/// <summary>
/// The battle's state; spawners, the pet slot, the music and the game-over panel stop at game over.
/// </summary>
public class BattleController : MonoBehaviour {

	public bool isGameOver;
}
