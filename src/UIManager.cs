/*
 * Menu button handlers: shows the stored high score at start, reloads or switches scenes by build
 * index, opens the leaderboard when the user is signed in (otherwise starts sign-in), and opens
 * the store page.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class UIManager : MonoBehaviour {

	public Text highScore;
	public AdMobAds ama;


	void Start () 
	{
		highScore.text = "Highscore: " + PlayerPrefs.GetInt ("highscore");
	}


	void Update () 
	{
	
	}

	public void Retry () 
	{
		Application.LoadLevel (0);
	} 

	public void GoToShop()
	{
		// The shop scene sits one build index after the current scene, and the credits scene two.
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void Credits()
	{
		Application.LoadLevel (Application.loadedLevel + 2);
	}

	public void ShowLeaderboard () 
	{
		PlayGamesPlatform.Activate();
		if(Social.localUser.authenticated)
		{
			PlayGamesPlatform.Instance.ShowLeaderboardUI(GPGSIds.leaderboard_world);
		}
		else
		{
			// The sign-in result is ignored, so the user must press again to see the leaderboard.
			Social.localUser.Authenticate((bool success) => {
			});
		}
	}

	public void Rate () 
	{
		Application.OpenURL("market://details?id=com.nortevio.dodgeit");
	} 

}
