using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the mission totals: diamonds collected, games played and points scored.
/// </summary>
public class MisionsChecker : MonoBehaviour {

	public GameObject gamesPlayed;

	public void DiamondCollected () {
		PlayerPrefs.SetInt ("missionDiamonds", PlayerPrefs.GetInt ("missionDiamonds") + 1);
	}

	public void OnGameEnd (int score) {
		PlayerPrefs.SetInt ("gamesPlayed", PlayerPrefs.GetInt ("gamesPlayed") + 1);
		PlayerPrefs.SetInt ("pointsScored", PlayerPrefs.GetInt ("pointsScored") + score);
		gamesPlayed.GetComponent<Text> ().text = "Games played: " + PlayerPrefs.GetInt ("gamesPlayed");
	}
}
