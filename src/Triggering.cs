/*
 * Handles the player's trigger contacts: a diamond is counted into PlayerPrefs and removed, while
 * any other contact, when canDie is set, ends the run by reporting and saving the score, slowing
 * time, zooming the camera onto the player and showing the reset UI after a delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class Triggering : MonoBehaviour {

	public Transform mCamera;
	public Camera cameraScript;
	public GameObject ResetUI;
	public bool canDie;
	public UpsSpawner upspawner;
	public GameObject scoreCounter;
	public Text finalScoreCounter, highScoreCounter;
	public GameObject highScore;
	public GameObject gamesPlayed;
	public float smoothness;
	bool died;
	public int finalScore;
	public GameObject BackgroundButton;
	public ClickMovement cm;
	public ShopDiamondCounter sdc;
	public Color EnemyColor;
	public ColorSwitch cs;
	public Share s;
	public AdMobAds ama;
	public MisionsChecker mc;
	public bool vibrate;
	void Start () 
	{
		// Time.timeScale is global and survives scene reloads, so the 0.6 slowdown set on death
		// must be undone here.
		Time.timeScale = 1;
	}

	void Update () 
	{
		if(died)
		{
			CenterCamera ();
		}
	}

	void CenterCamera ()
	{
		mCamera.position = new Vector3 (Mathf.Lerp (mCamera.position.x, transform.position.x, smoothness * Time.deltaTime), Mathf.Lerp(mCamera.position.y, transform.position.y, smoothness * Time.deltaTime), -10);
		cameraScript.orthographicSize = Mathf.Lerp (cameraScript.orthographicSize, 15, smoothness * Time.deltaTime);
	}


	void OnTriggerEnter(Collider other) 
	{
		if(other.tag == "Diamond")
		{
			mc.DiamondCollected ();
			Debug.Log ("OnTriggerEnter");
			// GetInt returns 0 for a missing key, so the first diamond stores 1.
			PlayerPrefs.SetInt("diamonds", (PlayerPrefs.GetInt ("diamonds") + 1));
			Destroy (other.gameObject);
			sdc.Show ();
		}
		else if(canDie)
		{
			
			finalScore = upspawner.scoreCounter;
			mc.OnGameEnd (finalScore);
			Social.ReportScore(upspawner.scoreCounter, GPGSIds.leaderboard_world, (bool success) => {
			});
			s.ScreenShot ();
			if(!vibrate)
			{
				vibrate = true;
				Handheld.Vibrate ();
			}
			cs.dead = true;
			other.transform.gameObject.GetComponent<SpriteRenderer> ().color = EnemyColor;

			cm.GameStarted = false;
			died = true;
			Time.timeScale = 0.6f;
			// Invoke counts scaled time, so at timeScale 0.6 the reset UI appears after about 1.67
			// real seconds.
			Invoke ("Reset", 1f);
			finalScoreCounter.text = finalScore.ToString ();
			// A missing high score reads as 0, so any positive first score is saved.
			if(finalScore > PlayerPrefs.GetInt ("highscore"))
			{
				PlayerPrefs.SetInt ("highscore", finalScore);
				highScoreCounter.text = "Highscore: " + finalScore;

			}
		}

	}

	void Reset ()
	{
		scoreCounter.SetActive (false);
		highScore.SetActive (true);
		gamesPlayed.SetActive (true);
		ResetUI.SetActive (true);
		highScore.SetActive (true);
	}


}
