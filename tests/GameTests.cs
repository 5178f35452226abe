/*
 * Runs the game's scenes on the Engine frame loop and checks what the player sees and what is
 * saved. Each test rebuilds a scene with Example.Load or Shop, then drives it with the same text
 * commands as standard input or with direct Engine.Frame calls. It then asserts on PlayerPrefs,
 * label texts, the ball's position and the Play Games board. The constructor resets the static
 * state before each test and seeds Random with 1, so random picks repeat from run to run.
 */
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	public GameTests () {
		PlayerPrefs.saved.Clear ();
		// A fresh platform starts signed out with an empty best-score board.
		PlayGamesPlatform.Instance = new PlayGamesPlatform ();
		PlayGamesPlatform.signInFails = false;
		Advertisement.ready = true;
		UnityEngine.Random.InitState (1);
	}

	// Runs the start's commands and returns what they print.
	static string Run (params string[] commands) {
		// Console output is restored even when a command throws; unlike Main, Run does not catch
		// bad commands, so one fails the test.
		TextWriter console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			foreach (string command in commands)
				Example.Command (command);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>
	/// These helpers look up active objects by name, so they throw NullReferenceException when the
	/// object is missing or hidden.
	/// </summary>
	static Transform Ball { get { return GameObject.Find ("Ball").transform; } }
	static UpsSpawner Spawner { get { return GameObject.Find ("GameManager").GetComponent<UpsSpawner> (); } }
	static string TextOf (string name) { return GameObject.Find (name).GetComponent<Text> ().text; }
	static Shop TheShop { get { return GameObject.Find ("Shop").GetComponent<Shop> (); } }
	static Color ButtonColor (string skin) { return GameObject.Find (skin + "Button").GetComponent<Image> ().color; }

	// Puts the ball on the power-up for one frame.
	static void Point () {
		// The ball jumps straight onto temp's position, and the single frame lets the game react
		// to the overlap.
		Ball.position = Spawner.temp.transform.position;
		Engine.Frame ();
	}

	static void Shop (int diamonds) {
		// The diamond count is saved before Load so the scene reads it; the tap's trailing frame
		// then builds scene 1.
		PlayerPrefs.SetInt ("diamonds", diamonds);
		Example.Load ();
		Run ("tap UIManager GoToShop");
	}

	[Fact]
	public void SwipeMovesTheBall () {
		Example.Load ();
		// A 100-pixel swipe right moves the ball one spot, from (0, 0) to (4.5, 0). From the
		// origin, a swipe mostly up and a little left ends on (-2.25, 3.9).
		Run ("swipe 100 0");
		Assert.Equal (new Vector3 (4.5f, 0, 0), Ball.position);
		Ball.position = new Vector3 (0, 0, 0);
		Run ("swipe -30 100");
		Assert.Equal (new Vector3 (-2.25f, 3.9f, 0), Ball.position);
	}

	[Fact]
	public void ShortSlowOrCancelledSwipeDoesNotMove () {
		Example.Load ();
		// 40 pixels is expected to be too short and a 30-frame hold too slow, and an Ended touch
		// after Canceled should count for nothing.
		Run ("swipe 40 0");
		Example.Swipe (100, 0, 30);
		var middle = new Vector2 (540, 960);
		Engine.Frame (new Touch { phase = TouchPhase.Began, position = middle });
		Engine.Frame (new Touch { phase = TouchPhase.Canceled, position = middle });
		Engine.Frame (new Touch { phase = TouchPhase.Ended, position = new Vector2 (640, 960) });
		Assert.Equal (new Vector3 (0, 0, 0), Ball.position);
	}

	[Fact]
	public void PowerUpScoresAndMoves () {
		Example.Load ();
		Point ();
		Assert.Equal ("1", TextOf ("Score"));
		Vector3 p = Spawner.temp.transform.position;
		// The new power-up must sit on one of the tile spots.
		Assert.Contains (Engine.objects, o => o.name == "Tile" && o.transform.position.Equals (p));
	}

	[Fact]
	public void NinthPointShowsBiggerUpAndTenthANewLevel () {
		Example.Load ();
		// Setting the count to 8 makes the next point the ninth.
		Spawner.scoreCounter = 8;
		Point ();
		Assert.Equal ("powerUpBig", Spawner.temp.GetComponent<SpriteRenderer> ().sprite.name);
		Point ();
		Assert.Equal ("powerUp", Spawner.temp.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.StartsWith ("level", GameObject.Find ("Background").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void DiamondIsCollectedAndNeverEndsTheRun () {
		Example.Load ();
		DiamondSpawn ds = GameObject.Find ("GameManager").GetComponent<DiamondSpawn> ();
		// The copy joins the scene at the ball's position; 100 frames are 2 seconds of game time
		// at 0.02 each.
		UnityEngine.Object.Instantiate (ds.Diamond, Ball.position, Quaternion.identity);
		Run ("wait 100");
		Assert.Equal (1, PlayerPrefs.GetInt ("diamonds"));
		Assert.Equal (1, PlayerPrefs.GetInt ("missionDiamonds"));
		Assert.Null (GameObject.Find ("Diamond"));
		Assert.Null (GameObject.Find ("ResetUI"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gamesPlayed"));
	}

	[Fact]
	public void EnemyEndsTheRun () {
		Example.Load ();
		Point ();
		// The first Enemy found is the one at (9, 0); the overlap triggers on the next frame.
		Ball.position = GameObject.Find ("Enemy").transform.position;
		Run ("wait 100");
		// The score of 1 reaches the high score, the points total and the signed-in Play Games
		// board.
		Assert.Equal (1, PlayerPrefs.GetInt ("highscore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("pointsScored"));
		Assert.Equal (1, PlayGamesPlatform.Instance.best[GPGSIds.leaderboard_world]);
		Assert.Equal ("1", TextOf ("ResetUI"));
		Assert.Equal ("Games played: 1", TextOf ("GamesPlayed"));
		Assert.Null (GameObject.Find ("Score"));
	}

	[Fact]
	public void LowerScoreKeepsTheHighScore () {
		// Saved before Load, so the scene starts with a high score of 10.
		PlayerPrefs.SetInt ("highscore", 10);
		Example.Load ();
		Point ();
		Ball.position = GameObject.Find ("Enemy").transform.position;
		Run ("wait 100");
		Assert.Equal (10, PlayerPrefs.GetInt ("highscore"));
		Assert.Equal ("Highscore: 10", TextOf ("HighScore"));
	}

	[Fact]
	public void MenuLoadsScenesAndOpensTheBoard () {
		Example.Load ();
		// Retry rebuilds scene 0, which puts the ball back at the origin. Later taps go to the
		// shop (level 1), back through Gift's GoToMainScene, and on to credits (level 2).
		Run ("swipe 100 0", "tap UIManager Retry");
		Assert.Equal (new Vector3 (0, 0, 0), Ball.position);
		Assert.Contains ("Play Games leaderboard", Run ("tap UIManager ShowLeaderboard"));
		Assert.Contains ("market://", Run ("tap UIManager Rate"));
		Run ("tap UIManager GoToShop");
		Assert.Equal (1, Application.loadedLevel);
		Run ("tap Gift GoToMainScene", "tap UIManager Credits");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void LeaderboardTapSignsInFirst () {
		// Sign-in fails during Load; the first tap is expected only to sign in, and the second to
		// open the board.
		PlayGamesPlatform.signInFails = true;
		Example.Load ();
		PlayGamesPlatform.signInFails = false;
		Assert.DoesNotContain ("leaderboard", Run ("tap UIManager ShowLeaderboard"));
		Assert.Contains ("leaderboard", Run ("tap UIManager ShowLeaderboard"));
	}

	[Fact]
	public void FailedSignInIsNotRetried () {
		PlayGamesPlatform.signInFails = true;
		Example.Load ();
		// GPG is saved as 1 after the failed sign-in, and the retry is expected not to try again.
		Assert.Equal (1, PlayerPrefs.GetInt ("GPG"));
		PlayGamesPlatform.signInFails = false;
		Assert.DoesNotContain ("sign-in", Run ("tap UIManager Retry", "wait 1"));
		Assert.False (Social.localUser.authenticated);
	}

	[Fact]
	public void ShopBuysAndSelectsSkins () {
		// 8ball is owned up front. 100 diamonds buy peace at price 100, leaving 0, and Selected
		// becomes 2, one more than peace's index.
		PlayerPrefs.SetInt ("8ball", 1);
		Shop (100);
		Run ("tap Shop UnlockPeace");
		Assert.Equal (0, PlayerPrefs.GetInt ("diamonds"));
		Assert.Equal (1, PlayerPrefs.GetInt ("peace"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Selected"));
		Assert.Equal ("0", TextOf ("Diamonds"));
		Assert.Equal (TheShop.selectedColor, ButtonColor ("peace"));
		Run ("tap Shop Unlock8Ball");
		Assert.Equal (1, PlayerPrefs.GetInt ("Selected"));
		Assert.Equal (TheShop.selectedColor, ButtonColor ("8ball"));
		Assert.Equal (TheShop.unlockedColor, ButtonColor ("peace"));
	}

	[Fact]
	public void TooFewDiamondsBuyNothing () {
		// 99 is one short of the price of 100.
		Shop (99);
		Run ("tap Shop UnlockPirates");
		Assert.Equal (99, PlayerPrefs.GetInt ("diamonds"));
		Assert.Equal (0, PlayerPrefs.GetInt ("pirates"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Selected"));
	}

	[Fact]
	public void FinishedAdsUnlockCompasAndOrange () {
		// With peace owned and selected and no diamonds, only finished ads unlock compas (Selected
		// 5) and orange (Selected 10).
		PlayerPrefs.SetInt ("peace", 1);
		PlayerPrefs.SetInt ("Selected", 2);
		Shop (0);
		Run ("ad finished", "tap CompasAd ShowRewardedAd");
		Assert.Equal (1, PlayerPrefs.GetInt ("compas"));
		Assert.Equal (5, PlayerPrefs.GetInt ("Selected"));
		Assert.Equal (TheShop.selectedColor, ButtonColor ("compas"));
		Assert.Equal (TheShop.unlockedColor, ButtonColor ("peace"));
		Run ("tap OrangeAd ShowRewardedAdOrange");
		Assert.Equal (1, PlayerPrefs.GetInt ("orange"));
		Assert.Equal (10, PlayerPrefs.GetInt ("Selected"));
		Assert.Equal (TheShop.selectedColor, ButtonColor ("orange"));
	}

	[Theory]
	[InlineData ("skipped")]
	[InlineData ("failed")]
	[InlineData ("none")]
	public void UnfinishedAdsUnlockNothing (string ad) {
		Shop (0);
		Run ("ad " + ad, "tap CompasAd ShowRewardedAd", "tap OrangeAd ShowRewardedAdOrange");
		Assert.Equal (0, PlayerPrefs.GetInt ("compas"));
		Assert.Equal (0, PlayerPrefs.GetInt ("orange"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Selected"));
	}

	[Fact]
	public void GiftAddsDiamonds () {
		Shop (5);
		Run ("tap Gift GiftOpen");
		int given = int.Parse (TextOf ("OpenedGift"));
		Assert.Contains (given, new[] { 70, 90, 100, 110, 120, 140 });
		Assert.Equal (5 + given, PlayerPrefs.GetInt ("diamonds"));
		Assert.Equal ((5 + given).ToString (), TextOf ("Diamonds"));
	}

	[Fact]
	public void EachStartIsCountedForTheDay () {
		Example.Load ();
		Run ("tap UIManager Retry", "wait 1");
		// Load and Retry each start scene 0, so today's count is 2.
		Assert.Equal (2, PlayerPrefs.GetInt (DateTime.Now.ToString ("yyyy-MM-dd")));
	}
}
