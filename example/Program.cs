// The start: does the engine's part. It builds the game's scenes as the scene files would hold
// them, runs frames and hands in the swipes and button taps typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Load builds scene 0, Command turns one typed line into engine frames and calls, and Swipe fakes
/// a touch gesture; the tests call these same methods directly.
/// </summary>
public static class Example {

	// The 19 grid spots that UpsSpawner.SpawnUps names, x and y.
	static readonly float[] spots = { -4.5f, -7.8f, 0, -7.8f, 4.5f, -7.8f, -6.5f, -3.9f, -2.25f, -3.9f, 2.25f, -3.9f, 6.5f, -3.9f, -9, 0, -4.5f, 0, 0, 0, 4.5f, 0, 9, 0, -6.5f, 3.9f, -2.25f, 3.9f, 2.25f, 3.9f, 6.5f, 3.9f, -4.5f, 7.8f, 0, 7.8f, 4.5f, 7.8f };

	/// <summary>
	/// Reads until standard input ends. A line with a missing word, a number that fails to parse or
	/// an ad word that is no ShowResult throws; it is printed as a bad command and skipped, so one
	/// typo does not end the run.
	/// </summary>
	public static void Main () {
		Load ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Command (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine ("Bad command: " + line);
			}
		}
	}

	public static void Load () {
		// Index 0 is the game, 1 the shop and 2 only logs "Credits", so Application.LoadLevel with
		// those numbers picks these builders.
		Engine.scenes = new Action[] { Game, ShopScene, () => Debug.Log ("Credits") };
		Engine.Build (0);
		// One frame right after building runs each active behaviour's Start before the first
		// command is read.
		Engine.Frame ();
	}

	/// <summary>
	/// Except for swipe, wait and show, each command ends with one more frame, so a tap takes
	/// effect at once; a level asked for through Application.LoadLevel is built at the end of that
	/// frame.
	/// </summary>
	public static void Command (string line) {
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line does nothing, not even a frame.
		if (w.Length == 0)
			return;
		switch (w[0]) {
		case "swipe":
			Swipe (float.Parse (w[1], CultureInfo.InvariantCulture), float.Parse (w[2], CultureInfo.InvariantCulture));
			return;
		case "wait":
			// wait n runs n frames; 0 or a negative n runs none.
			for (int i = int.Parse (w[1]); i > 0; i--)
				Engine.Frame ();
			return;
		case "tap":
			// Find skips inactive objects, so a hidden label can't be tapped; SendMessage calls
			// the named method on each behaviour of the object.
			GameObject o = GameObject.Find (w[1]);
			if (o == null)
				Console.WriteLine ("No object " + w[1]);
			else
				o.SendMessage (w[2]);
			break;
		case "ad":
			// "ad none" makes no ad ready; any other word is read case-insensitively as a
			// ShowResult, so "ad skipped" sets Skipped.
			Advertisement.ready = w[1] != "none";
			if (Advertisement.ready)
				Advertisement.result = Enum.Parse<ShowResult> (w[1], true);
			break;
		case "show":
			Engine.Frame ();
			Show ();
			return;
		default:
			Console.WriteLine ("Unknown command: " + line);
			break;
		}
		Engine.Frame ();
	}

	// A touch from the screen's middle that ends dx, dy pixels away hold + 1 frames later.
	public static void Swipe (float dx, float dy, int hold = 4) {
		var start = new Vector2 (540, 960);
		Engine.Frame (new Touch { phase = TouchPhase.Began, position = start });
		for (int i = 0; i < hold; i++)
			Engine.Frame ();
		Engine.Frame (new Touch { phase = TouchPhase.Ended, position = new Vector2 (start.x + dx, start.y + dy) });
	}

	static void Show () {
		// Lists active objects in creation order, with position and, where present, text, colours
		// and sprite name, then every PlayerPrefs int sorted by key.
		foreach (GameObject o in Engine.objects.Where (o => o.activeSelf)) {
			string line = o.name + " " + o.transform.position;
			Text text = o.GetComponent<Text> ();
			if (text != null)
				line += " \"" + text.text + "\" " + text.color;
			Image image = o.GetComponent<Image> ();
			if (image != null)
				line += " " + image.color + " " + image.sprite?.name;
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer> ();
			if (sprite != null)
				line += " " + sprite.color + " " + sprite.sprite?.name;
			Console.WriteLine (line);
		}
		Console.WriteLine (string.Join (" ", PlayerPrefs.saved.Select (p => p.Key + "=" + p.Value)));
	}

	/// <summary>
	/// The object joins the scene at (x, y, 0) because it is not a prefab; the caller gets the
	/// component and reaches the object through gameObject.
	/// </summary>
	static T Add<T> (string name, float x = 0, float y = 0) where T : Component, new () {
		var o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		return o.AddComponent<T> ();
	}

	static Text Label (string name, string text, bool active = true) {
		Text label = Add<Text> (name);
		label.text = text;
		label.gameObject.SetActive (active);
		return label;
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static ShopDiamondCounter Counter () {
		// Used by both scenes: a Diamonds label carrying ShopDiamondCounter, with a separate
		// DiamondIcon object as its diamondUI.
		ShopDiamondCounter counter = Label ("Diamonds", "").gameObject.AddComponent<ShopDiamondCounter> ();
		counter.diamondUI = Add<Image> ("DiamondIcon").gameObject;
		return counter;
	}

	// Scene 0: the game with its menu.
	static void Game () {
		Camera camera = Add<Camera> ("Camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.orthographicSize = 10;
		var tiles = new List<SpriteRenderer> ();
		// Nineteen tiles, one per x, y pair and in spots order; DiamondSpawn and ColorSwitch get
		// them in that same order. Their colliders keep the default radius 0.5 and are not
		// triggers, so a tile touching the ball sends no message.
		for (int i = 0; i < spots.Length; i += 2) {
			tiles.Add (Add<SpriteRenderer> ("Tile", spots[i], spots[i + 1]));
			tiles.Last ().gameObject.AddComponent<Collider> ();
		}
		// Two enemies, at (9, 0) and (-4.5, -7.8). With radius 1 each, they trigger the ball (also
		// radius 1) once the centres are 2 or less apart.
		foreach (float[] spot in new[] { new[] { 9f, 0 }, new[] { -4.5f, -7.8f } }) {
			Collider enemy = Add<Collider> ("Enemy", spot[0], spot[1]);
			enemy.radius = 1;
			enemy.isTrigger = true;
			enemy.gameObject.AddComponent<SpriteRenderer> ();
		}
		SpriteRenderer background = Add<SpriteRenderer> ("Background");
		background.sprite = Art ("background");
		RandomBackground rb = background.gameObject.AddComponent<RandomBackground> ();
		rb.background = background;
		rb.backgrounds = new[] { Art ("level1"), Art ("level2") };
		// The true argument makes Special a prefab: it is kept out of the scene and only copied by
		// SpawnSpecial.
		rb.specials = new[] { new GameObject ("Special", true) };
		rb.specials[0].AddComponent<SpriteRenderer> ().sprite = Art ("special");

		Collider ball = Add<Collider> ("Ball");
		ball.radius = 1;
		Add<SwipeDetector> ("SwipeDetector").Ball = ball.gameObject;
		Text score = Label ("Score", "0");
		Text highScore = Label ("HighScore", "");
		// Starts inactive, so Find and Show skip it until a script activates it.
		Text gamesPlayed = Label ("GamesPlayed", "", false);
		Label ("TouchToStart", "Touch to start").gameObject.AddComponent<TouchToStart> ();
		UIManager ui = Add<UIManager> ("UIManager");
		ui.highScore = highScore;

		GameObject manager = new GameObject ("GameManager");
		Sprite normalUp = Art ("powerUp");
		var powerUp = new GameObject ("PowerUp", true);
		powerUp.AddComponent<SpriteRenderer> ().sprite = normalUp;
		powerUp.AddComponent<Rotateting> ();
		// A tagged prefab; DiamondSpawn places copies on tiles, each a trigger of radius 0.5.
		var diamond = new GameObject ("Diamond", true) { tag = "Diamond" };
		diamond.AddComponent<Collider> ().isTrigger = true;
		diamond.AddComponent<SpriteRenderer> ().sprite = Art ("diamond");
		DiamondSpawn ds = manager.AddComponent<DiamondSpawn> ();
		ds.Diamond = diamond;
		ds.spots = tiles.Select (t => t.transform).ToArray ();
		ColorSwitch cs = manager.AddComponent<ColorSwitch> ();
		cs.sprites = tiles.ToArray ();
		cs.colors = new[] { new Color (0.9f, 0.3f, 0.3f, 1), new Color (0.3f, 0.9f, 0.3f, 1), new Color (0.3f, 0.3f, 0.9f, 1) };
		UpsSpawner ups = manager.AddComponent<UpsSpawner> ();
		ups.PowerUp = powerUp;
		ups.ball = ball.transform;
		ups.cs = cs;
		ups.score = score;
		ups.ds = ds;
		ups.biggerUp = Art ("powerUpBig");
		ups.normalUp = normalUp;
		ups.rb = rb;
		ups.es = manager.AddComponent<EnemySpawner> ();
		MisionsChecker mc = manager.AddComponent<MisionsChecker> ();
		mc.gamesPlayed = gamesPlayed.gameObject;
		manager.AddComponent<GPS> ();
		manager.AddComponent<GiftLimit> ();
		manager.AddComponent<GiftADay> ();

		// Triggering sits on the ball, so the frame's overlap pass sends it OnTriggerEnter for the
		// enemies, diamond copies and other triggers it meets.
		Triggering t = ball.gameObject.AddComponent<Triggering> ();
		t.canDie = true;
		t.smoothness = 2;
		t.EnemyColor = new Color (1, 0, 0, 1);
		t.mCamera = camera.transform;
		t.cameraScript = camera;
		t.upspawner = ups;
		t.scoreCounter = score.gameObject;
		// One inactive label serves as both the final score text and the ResetUI object.
		t.finalScoreCounter = Label ("ResetUI", "", false);
		t.ResetUI = t.finalScoreCounter.gameObject;
		t.highScoreCounter = highScore;
		t.highScore = highScore.gameObject;
		t.gamesPlayed = gamesPlayed.gameObject;
		t.cm = manager.AddComponent<ClickMovement> ();
		t.sdc = Counter ();
		t.cs = cs;
		t.s = manager.AddComponent<Share> ();
		t.ama = ui.ama = manager.AddComponent<AdMobAds> ();
		t.mc = mc;
	}

	// Scene 1: the shop. Fields are wired by name, as the scene file does.
	static void ShopScene () {
		// The i-th skin names the button and lock objects, and the i-th entry of sprites names the
		// Shop field that gets that skin's sprite, paired with field lock i + 1. For example, i =
		// 4 gives compasButton, compasLock, lock5 and Compas.
		string[] skins = { "8ball", "peace", "pirates", "football", "compas", "jingjang", "radioactive", "smiley", "coin", "orange" };
		string[] sprites = { "ball8", "peace", "pirates", "footbal", "Compas", "JingJang", "Radioactive", "Smiley", "Coin", "Orange" };
		Shop shop = Add<Shop> ("Shop");
		shop.buttonImage = new Image[10];
		for (int i = 0; i < 10; i++) {
			shop.buttonImage[i] = Add<Image> (skins[i] + "Button");
			shop.buttonImage[i].color = new Color (0.5f, 0.5f, 0.5f, 1);
			Image padlock = Add<Image> (skins[i] + "Lock");
			padlock.sprite = Art ("lock");
			typeof (Shop).GetField ("lock" + (i + 1)).SetValue (shop, padlock);
			typeof (Shop).GetField (sprites[i]).SetValue (shop, Art (skins[i]));
		}
		shop.unlockedColor = Color.white;
		shop.selectedColor = new Color (0, 1, 0, 1);
		shop.price = 100;
		shop.diamondCounter = Counter ();

		UnityAdsUnlock compas = Add<UnityAdsUnlock> ("CompasAd");
		compas.counter = Label ("CompasAdText", "Watch an ad");
		// Read after the loop, so these are the sprites and locks just set by reflection; Orange
		// pairs with lock10, the tenth skin.
		compas.Compas = shop.Compas;
		compas.lock5 = shop.lock5;
		compas.s = shop;
		AdUnlockOrange orange = Add<AdUnlockOrange> ("OrangeAd");
		orange.s = shop;
		orange.Orange = shop.Orange;
		orange.lockorange = shop.lock10;

		RealGift gift = Add<RealGift> ("Gift");
		gift.ui = Add<Image> ("GiftBox").gameObject;
		gift.diamondsGiven = Label ("OpenedGift", "", false);
		gift.newui = gift.diamondsGiven.gameObject;
		gift.sdc = shop.diamondCounter;
	}
}
