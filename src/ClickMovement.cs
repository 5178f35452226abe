/*
 * Holds one public flag, GameStarted, and has no behaviour of its own.
 */
using UnityEngine;

public class ClickMovement : MonoBehaviour {

	public bool GameStarted;

}
