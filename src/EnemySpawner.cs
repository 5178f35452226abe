/*
 * Declares an empty behaviour; the game scene adds it and gives it to UpsSpawner.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

}
