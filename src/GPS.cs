using UnityEngine;
using GooglePlayGames;

public class GPS : MonoBehaviour {

	static System.Action<bool> en;

	// Use this for initialization
	void Start () {

		// Activate has to run before Social.localUser so that sign-in goes to Play Games.
		PlayGamesPlatform.Activate();


		//*******************************************
		// Leaderboard code starts here
		//*******************************************

		if (PlayerPrefs.GetInt ("GPG") == 0) {
			// authenticate user:
			Social.localUser.Authenticate ((bool success) => {
				// handle success or failure
				if (!success) {
					// GPG is set only on failure, so a failed sign-in is never retried.
					PlayerPrefs.SetInt("GPG",1);
				}

			});
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
