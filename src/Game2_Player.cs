using UnityEngine;

/// <summary>
/// The second game's player: the cash it holds and whether its game is over (1) or not (0).
/// </summary>
public class Game2_Player : MonoBehaviour
{
	public int cash;
	public int gameOver;
}
