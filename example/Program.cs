// The engine's part, on the stand-ins of stubs/: builds each scene from GameObjects carrying the
// game's scripts, wired as its scene file would wire them, runs the frames and passes the player's
// typed taps and key presses. All that happens in the game is done by the scripts of src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Drives the game from standard input: Main steps the engine and feeds it commands, and Show
/// prints what the active scene shows after each one.
/// </summary>
public static class Program
{
	/// <summary>
	/// Reads "tap NAME", "hold SECONDS" and "wait SECONDS", one a line; after each it runs one more
	/// frame, and one more after a scene load so the new scene is drawn, then prints what the player
	/// sees. At the end of input it saves, as the engine does on quit.
	/// </summary>
	public static void Main ()
	{
		// Load calls SceneBuilder at once, so it has to be set before the first Load.
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load (Scenes.First);
		// Load only builds; this Step gives the splash scene its first frame, with Start, before
		// the first Show.
		Engine.Step ();
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Lines that don't split into exactly two words, such as an empty line, are skipped
			// without an echo.
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length != 2)
				continue;
			Console.WriteLine ("> " + line);
			// A missing object or one without a Button does nothing, and Click does nothing unless
			// the button is enabled and interactable.
			if (words [0] == "tap")
				GameObject.Find (words [1])?.GetComponent<Button> ()?.Click ();
			else if (words [0] == "hold") {
				// Since NextFrame copies held keys forward, GetKeyDown sees space only on the
				// first frame of the hold, and GetKeyUp on the first frame after Release.
				Input.Press ("space");
				// Run rounds seconds times 60 to a frame count: "hold 0.5" runs 30 frames.
				Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
				Input.Release ("space");
			} else if (words [0] == "wait")
				Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			// Step returns true only when it loaded a scene, so after a load this keeps stepping
			// until the new scene has had a frame that asks for no other load.
			while (Engine.Step ()) {
			}
			Show ();
		}
		// SetInt only changes values in memory; this Save is what writes PlayerPrefs.txt, so input
		// that throws before its end saves nothing.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Prints the scene name, then one line for each kind of thing present; List drops kinds with
	/// no items.
	/// </summary>
	static void Show ()
	{
		Console.WriteLine ("[" + SceneManager.GetActiveScene ().name + "]");
		List ("text", Object.FindObjectsOfType<Text> ().Where (t => t.enabled).Select (t => t.name + " \"" + t.text + "\""));
		// An image without a sprite prints as empty parentheses, as concatenating a null name adds
		// nothing.
		List ("images", Object.FindObjectsOfType<Image> ().Where (i => i.enabled).Select (i => i.name + " (" + i.sprite?.name + ")"));
		List ("buttons", Object.FindObjectsOfType<Button> ().Where (b => b.enabled && b.interactable).Select (b => b.name));
		// A sound without loop counts as playing for one second of Time.time after Play, so only
		// prints within 60 frames of it show it.
		List ("playing", Object.FindObjectsOfType<AudioSource> ().Where (a => a.isPlaying).Select (a => a.name));
		// lastTrigger is never cleared, so an animator stays listed with its last trigger for the
		// rest of the scene.
		List ("animations", Object.FindObjectsOfType<Animator> ().Where (a => a.lastTrigger != null).Select (a => a.name + " " + a.lastTrigger));
		GameObject player = GameObject.Find ("player");
		// Object's bool conversion is false for null, so scenes without a player print no
		// position.
		if (player)
			Console.WriteLine (FormattableString.Invariant ($"  player at x {player.transform.position.x:0.0}, y {player.transform.position.y:0.0}"));
	}

	static void List (string what, IEnumerable<string> items)
	{
		if (items.Any ())
			Console.WriteLine ("  " + what + ": " + string.Join (", ", items));
	}
}

/// <summary>
/// What each scene holds (shared/JOBS.md). Levels run from StartPoint at x 0 to EndPoint at x 100
/// on ground whose top is y 0.
/// </summary>
public static class Scenes
{
	public const string First = "splash";
	/// <summary>
	/// playerMovement gets the mask 1 &lt;&lt; 8 = 256 and the floor gets this layer, so
	/// OverlapCircle's test layerMask &amp; 1 &lt;&lt; layer finds the floor.
	/// </summary>
	const int groundLayer = 8;

	public static void Build (string name)
	{
		// Any name but these three is built as a level.
		if (name == First)
			New ("AutoLoadLevel").AddComponent<AutoLoadLevel> ();
		else if (name == "mainMenu")
			Home ();
		else if (name == "menu")
			LevelSelect ();
		else
			Level (name);
	}

	/// <summary>
	/// AddComponent runs Awake and OnEnable before the fields below are assigned; the fields are
	/// all set by Start, which comes in the next Step.
	/// </summary>
	static void Home ()
	{
		GameObject play = New ("Play");
		OnClick (play, play.AddComponent<mainMenu> ().RestartThis);
		GameObject sound = New ("Sound");
		Image soundImage = sound.AddComponent<Image> ();
		soundControl control = sound.AddComponent<soundControl> ();
		(control.SoundButton, control.On, control.Off) = (soundImage, Blank ("On"), Blank ("Off"));
		OnClick (sound, control.ChangeSound);
		Label ("Coins").AddComponent<coinTotal> ();
		characterMenu shop = New ("Shop").AddComponent<characterMenu> ();
		OnClick (New ("Character1"), shop.character1Selected);
		OnClick (New ("Character2"), shop.character2Selected);
		OnClick (New ("Character3"), shop.character3Selected);
		OnClick (New ("Character4"), shop.character4Selected);
		GameObject box = Picture ("Selected1", "selected");
		box.AddComponent<player1SelectionBox> ().SelectBox = box.GetComponent<Image> ();
		box = Picture ("Selected2", "selected");
		box.AddComponent<player2selected> ().SelectBox = box.GetComponent<Image> ();
		box = Picture ("Selected3", "selected");
		box.AddComponent<player3selected> ().SelectBox = box.GetComponent<Image> ();
		box = Picture ("Selected4", "selected");
		box.AddComponent<player4selected> ().SelectBox = box.GetComponent<Image> ();
		GameObject price = Picture ("Price3Coin", "coin");
		price.AddComponent<character3purchased> ().coin = price.GetComponent<Image> ();
		price = Label ("Price3", "1500");
		price.AddComponent<character3purchasedtext> ().text = price.GetComponent<Text> ();
		price = Picture ("Price4Coin", "coin");
		price.AddComponent<character4purchased> ().coin = price.GetComponent<Image> ();
		price = Label ("Price4", "4000");
		price.AddComponent<character4PurchasedText> ().text = price.GetComponent<Text> ();
		GameObject characters = New ("Characters");
		OnClick (characters, characters.AddComponent<characterSelect> ().openSelectionSlider);
		GameObject slider = New ("Slider");
		// Added first, so the Animator is already on the object when characterSlider's Awake runs.
		slider.AddComponent<Animator> ();
		slider.AddComponent<characterSlider> ();
		GameObject unlockAll = New ("UnlockAll");
		OnClick (unlockAll, unlockAll.AddComponent<UnlockAll> ().Unlock);
		New ("startScript").AddComponent<startScript> ();
	}

	static void LevelSelect ()
	{
		loadScene1 load = New ("LevelSelect").AddComponent<loadScene1> ();
		OnClick (New ("Level1"), load.RestartThis);
		Button level2 = OnClick (New ("Level2"), load.RestartLevel);
		Button level3 = OnClick (New ("Level3"), load.startLevel3);
		Button level4 = OnClick (New ("Level4"), load.startLevel4);
		Button level5 = OnClick (New ("Level5"), load.startLevel5);
		Button level6 = OnClick (New ("Level6"), load.startLevel6);
		OnClick (New ("Tutorial"), load.startTutorial);
		OnClick (New ("Home"), load.homeMenu);
		// Levels 2 to 6 start locked, and Show leaves them out until a script sets interactable
		// back to true.
		level2.interactable = level3.interactable = level4.interactable = level5.interactable = level6.interactable = false;
		level2.gameObject.AddComponent<LevelUnlock> ().level2 = level2;
		scene2Active active = level2.gameObject.AddComponent<scene2Active> ();
		(active.Scene2Button, active.button2) = (level2.gameObject, level2);
		level3.gameObject.AddComponent<Level3Unlock> ().level3 = level3;
		level4.gameObject.AddComponent<Level4Unlock> ().level4 = level4;
		level5.gameObject.AddComponent<level5Unlock> ().level5 = level5;
		level6.gameObject.AddComponent<level6Unlock> ().level6 = level6;

		GameObject buy = Buy ("Buy2", "1500");
		level2CoinUnlock buy2 = buy.AddComponent<level2CoinUnlock> ();
		(buy2.level2Button, buy2.unlock2Image, buy2.unlock2Text) = (OnClick (buy, buy2.unlockLevel2Coins), buy.GetComponent<Image> (), buy.GetComponent<Text> ());
		buy = Buy ("Buy3", "3500");
		Level3CoinUnlock buy3 = buy.AddComponent<Level3CoinUnlock> ();
		(buy3.level3Button, buy3.unlock3Image, buy3.unlock3Text) = (OnClick (buy, buy3.unlockLevel3Coins), buy.GetComponent<Image> (), buy.GetComponent<Text> ());
		buy = Buy ("Buy4", "9000");
		level4CoinUnlock buy4 = buy.AddComponent<level4CoinUnlock> ();
		(buy4.level4Button, buy4.unlock4Image, buy4.unlock4Text) = (OnClick (buy, buy4.unlockLevel4Coins), buy.GetComponent<Image> (), buy.GetComponent<Text> ());
		buy = Buy ("Buy5", "9500");
		level5CoinUnlock buy5 = buy.AddComponent<level5CoinUnlock> ();
		(buy5.level5Button, buy5.unlock5Image, buy5.unlock5Text) = (OnClick (buy, buy5.unlockLevel5Coins), buy.GetComponent<Image> (), buy.GetComponent<Text> ());
		buy = Buy ("Buy6", "9500");
		level6CoinUnlock buy6 = buy.AddComponent<level6CoinUnlock> ();
		(buy6.level6Button, buy6.unlock6Image) = (OnClick (buy, buy6.unlockLevel6Coins), buy.GetComponent<Image> ());

		GameObject lockImage = Picture ("Lock3", "lock");
		lockImage.AddComponent<level3UnlockGraphic> ().unlockImage = lockImage.GetComponent<Image> ();
		lockImage = Picture ("Lock4", "lock");
		lockImage.AddComponent<level4UnlockGraphic> ().unlockImage = lockImage.GetComponent<Image> ();
		lockImage = Picture ("Lock5", "lock");
		lockImage.AddComponent<level5UnlockGraphic> ().unlockImage = lockImage.GetComponent<Image> ();
		lockImage = Picture ("Lock6", "lock");
		lockImage.AddComponent<level6UnlockGraphic> ().unlockImage = lockImage.GetComponent<Image> ();

		Label ("Level2Score").AddComponent<level2MenuScore> ();
		Label ("Level3Score").AddComponent<level3menuScore> ();
		Label ("Level4Score").AddComponent<Level4MenuScore> ();
		Label ("Level5Score").AddComponent<level5MenuScore> ();
		Label ("Level6Score").AddComponent<level6MenuScore> ();
		Label ("TutorialScore").AddComponent<tutorialLevelScore> ();
		Label ("Coins").AddComponent<coinTotal> ();
	}

	/// <summary>
	/// A run of 100 at 10 a second; a jump of 8 clears the obstacle at x 50 when it starts between
	/// about x 38 and x 47.
	/// </summary>
	static void Level (string scene)
	{
		// The box's bottom starts at the floor's top, y 0, which the strict less-than in Overlaps
		// doesn't count; gravity sinks it about 0.003 on the first step, then Move puts it back at
		// 0 + 0.5.
		GameObject player = New ("player", 0, 0.5f);
		player.tag = "Player";
		player.AddComponent<Animator> ();
		player.AddComponent<SpriteRenderer> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<Collider2D> ();
		// SetParent keeps its world position, y 0, so it stays 0.5 below the player's centre, at
		// its feet, as the player moves.
		GameObject feet = New ("GroundCheck", 0, 0);
		feet.transform.SetParent (player.transform);
		playerMovement movement = player.AddComponent<playerMovement> ();
		(movement.forwardSpeed, movement.jumpSpeed, movement.jumpSpeed2) = (10, 8, 5);
		(movement.GroundCheck1, movement.ground_layers, movement.Dab) = (feet.transform, 1 << groundLayer, Blank ("Dab"));

		// Centred at x 50 with width 200, the floor spans x -50 to 150 with its top at y 0; not
		// being a trigger, it holds bodies up.
		GameObject floor = Box ("ground", 50, -0.5f, 200, 1, false);
		floor.layer = groundLayer;
		floor.AddComponent<ground> ();
		// Its box overlaps the player's from the start, so the level's first physics step sends
		// OnTriggerEnter2D to both.
		GameObject flag = Box ("StartFlag", 0, 1, 1, 2, true);
		flag.AddComponent<Animator> ();
		flag.AddComponent<startFlag> ();
		// Coins are at the player's height, with none at x 50 where the obstacle stands.
		foreach (int x in new[] { 10, 20, 30, 60, 70, 80, 90 }) {
			GameObject coin = Box ("Coin" + x, x, 0.5f, 1, 1, true);
			coin.tag = "Coin";
			coin.AddComponent<Animator> ();
			coin.AddComponent<AudioSource> ();
			coin.AddComponent<destroy> ();
		}
		// A trigger, so it does not stop the player's body; only its tag marks it.
		Box ("Obstacle", 50, 0.5f, 1, 1, true).tag = "Obstacle";
		// Spans x 101 to 103, so the player's box reaches it once its centre passes x 100.5.
		Box ("EndZone", 102, 5, 2, 10, true).AddComponent<LevelLoader> ();
		// Its top is at y -4.5, so a player resting on the floor never touches it.
		Box ("DeathZone", 50, -5, 200, 1, true).AddComponent<deathTrigger> ();
		New ("Main Camera", 0, 0).AddComponent<cameraTracksPlayer> ();
		GameObject music = New ("Music");
		music.tag = "bgmusic";
		music.AddComponent<AudioSource> ().loop = true;

		scoreManager score = Label ("Score").AddComponent<scoreManager> ();
		(score.player, score.StartPoint, score.EndPoint) = (player.transform, New ("StartPoint", 0, 0).transform, New ("EndPoint", 100, 0).transform);
		Label ("RunCoins").AddComponent<coinManager> ();
		Label ("Best").AddComponent<level5and6scores> ();

		GameObject end = New ("EndMenu");
		end.AddComponent<Animator> ();
		end.AddComponent<endMenu> ();
		loadScene1 load = end.AddComponent<loadScene1> ();
		UI ui = New ("UI").AddComponent<UI> ();
		// Keys are the level scene names; any other name throws at the lookup below.
		var retry = new Dictionary<string, Action> {
			["game"] = ui.restartGame, ["game2"] = end.AddComponent<loadScene2> ().RestartThis, ["game3"] = load.startLevel3,
			["game4"] = load.startLevel4, ["game5"] = load.startLevel5, ["game6"] = load.startLevel6, ["tutorial"] = load.startTutorial
		};
		OnClick (New ("Retry"), retry [scene]);
		OnClick (New ("Menu"), load.mainMenu);
		OnClick (New ("Home"), load.homeMenu);
		OnClick (New ("Video"), ui.rewardsVideo);
		OnClick (New ("Rate"), ui.rate);
		// AppLovin sends events by GameObject.Find on the name given to SetUnityAdListener, so
		// this object gets them only if that name is AppLovinListener.
		New ("AppLovinListener").AddComponent<applovinlistener> ();
	}

	static GameObject New (string name, float x = 0, float y = 0)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y);
		return g;
	}

	static Button OnClick (GameObject g, Action call)
	{
		Button button = g.AddComponent<Button> ();
		button.onClick.AddListener (call);
		return button;
	}

	static Sprite Blank (string name) => new Sprite { name = name };

	static GameObject Label (string name, string text = "")
	{
		GameObject g = New (name);
		g.AddComponent<Text> ().text = text;
		return g;
	}

	static GameObject Picture (string name, string sprite)
	{
		GameObject g = New (name);
		g.AddComponent<Image> ().sprite = Blank (sprite);
		return g;
	}

	/// <summary>
	/// Each Buy object has both a lock Image and a price Text for the unlock scripts to take.
	/// </summary>
	static GameObject Buy (string name, string price)
	{
		GameObject g = Picture (name, "lock");
		g.AddComponent<Text> ().text = price;
		return g;
	}

	/// <summary>
	/// A trigger box sends trigger messages but holds no body up, since Move rests bodies only on
	/// solid boxes.
	/// </summary>
	static GameObject Box (string name, float x, float y, float width, float height, bool trigger)
	{
		GameObject g = New (name, x, y);
		Collider2D box = g.AddComponent<Collider2D> ();
		(box.size, box.isTrigger) = (new Vector2 (width, height), trigger);
		return g;
	}
}
