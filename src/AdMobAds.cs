/*
 * Declares an empty behaviour that the game scene adds and passes to other scripts.
 */
using UnityEngine;

public class AdMobAds : MonoBehaviour {

}
