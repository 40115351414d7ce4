/*
 * Each test drives one player-facing job through the scenes that Play builds. It seeds PlayerPrefs
 * with Save, opens a scene, taps buttons or holds keys, and advances time with Engine.Run. It then
 * checks the active scene, the saved prefs, UI components, animator triggers, audio and the
 * captured log. The timings rely on the player covering about 10 units a second from x 0, stopping
 * at the obstacle near x 50 and finishing a run near x 100. Each test starts from cleared prefs
 * and released keys, because the Play constructor resets both.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, played as a player would.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void Start_shows_the_banner_and_opens_the_home_menu_after_one_second ()
	{
		// The frame rate is zeroed first so that the later check for 60 proves the first scene set
		// it.
		Application.targetFrameRate = 0;
		Open (Scenes.First);
		Assert.Equal (60, Application.targetFrameRate);
		Assert.Contains ("AppLovin: SDK started", log.ToString ());
		Assert.Contains ("AppLovin: interstitial loaded", log.ToString ());
		Assert.Contains ("AdMob: banner shown at the Bottom", log.ToString ());
		// The switch must fall between 0.9 s and 1.1 s, so the home menu opens at about one
		// second.
		Engine.Run (0.9f);
		Assert.Equal (Scenes.First, Scene);
		Engine.Run (0.2f);
		Assert.Equal ("mainMenu", Scene);
	}

	[Fact]
	public void Buttons_move_between_home_level_select_and_levels ()
	{
		Open ("mainMenu");
		Tap ("Play");
		Assert.Equal ("menu", Scene);
		Tap ("Level1");
		Assert.Equal ("game", Scene);
		Engine.Run (1);
		// After one second at about 10 units a second, the run has reached x 10. Retry must reload
		// the same level with the player back near x 0, and a best of 10 must already be saved.
		Tap ("Retry");
		Assert.Equal ("game", Scene);
		Assert.True (Player.x < 1);
		Assert.Contains ("HighScore=10", System.IO.File.ReadAllText ("PlayerPrefs.txt"));
		Tap ("Menu");
		Assert.Equal ("menu", Scene);
		Tap ("Home");
		Assert.Equal ("mainMenu", Scene);
	}

	[Fact]
	public void Player_runs_and_jumps_with_the_chosen_character_music_and_camera ()
	{
		Save ("PlayerSet", 3);
		Open ("game");
		Assert.Equal ("player3", Get<Animator> ("player").lastTrigger);
		Assert.Equal ("StartFlag", Get<Animator> ("StartFlag").lastTrigger);
		Assert.True (Get<AudioSource> ("Music").isPlaying);
		Engine.Run (1);
		Assert.InRange (Player.x, 9, 11);
		// The camera follows the player on x, equal to three decimal places.
		Assert.Equal (Player.x, GameObject.Find ("Main Camera").transform.position.x, 3);
		Input.Press ("space");
		Engine.Run (0.3f);
		// A jump held for 0.3 s switches the player sprite to Dab, plays the jump sound and lifts
		// the player above y 1.5.
		Assert.Equal ("Dab", Get<SpriteRenderer> ("player").sprite.name);
		Assert.True (Get<AudioSource> ("player").isPlaying);
		Assert.True (Player.y > 1.5);
	}

	[Fact]
	public void A_run_that_jumps_the_obstacle_scores_100_percent_and_returns_to_the_menu ()
	{
		Open ("game");
		Engine.Run (2);
		// At about 10 units a second, two seconds reach x 20 of a run ending near x 100, shown as
		// 20% and saved as the best.
		Assert.Equal ("20%", Get<Text> ("Score").text);
		Assert.Equal (20, Saved ("HighScore"));
		// Running on to x 40, jumping for 0.3 s and then running 4 s reaches about x 83. Two more
		// seconds reach the end, which saves 100 and returns to level select.
		JumpTheObstacle ();
		Engine.Run (4);
		Assert.Equal ("83%", Get<Text> ("Score").text);
		Engine.Run (2);
		Assert.Equal ("menu", Scene);
		Assert.Equal (100, Saved ("HighScore"));
	}

	[Fact]
	public void Touching_a_coin_counts_and_saves_it_then_removes_it ()
	{
		Save ("Coins", 5);
		Open ("game");
		// The coin Coin10 lies about 9.5 units in, so it is touched just before one second. The
		// run count shows +1 and the saved total rises from 5 to 6.
		Engine.Run (0.95f);
		Assert.Equal ("+1", Get<Text> ("RunCoins").text);
		Assert.Equal (6, Saved ("Coins"));
		Assert.Equal ("coinHit", Get<Animator> ("Coin10").lastTrigger);
		Assert.True (Get<AudioSource> ("Coin10").isPlaying);
		// The coin object is gone within a further 0.25 s.
		Engine.Run (0.25f);
		Assert.Null (GameObject.Find ("Coin10"));
	}

	[Fact]
	public void Hitting_the_obstacle_stops_the_player_counts_the_death_and_opens_the_end_menu ()
	{
		Open ("game");
		// Without a jump, the player stops between x 48.5 and x 49.5, short of the obstacle at x
		// 50. A further second must not move the player at all.
		Engine.Run (6);
		float stoppedAt = Player.x;
		Assert.InRange (stoppedAt, 48.5f, 49.5f);
		Engine.Run (1);
		Assert.Equal (stoppedAt, Player.x);
		Assert.Equal (1, Saved ("timesDied"));
		Assert.False (Get<AudioSource> ("Music").isPlaying);
		Assert.Equal ("death", Get<Animator> ("player").lastTrigger);
		Assert.Equal ("setMenu", Get<Animator> ("EndMenu").lastTrigger);
	}

	[Fact]
	public void Level_select_opens_level_2_after_a_best_over_99_and_shows_best_scores ()
	{
		// A level 1 best of 100 opens level 2. Level 3 stays locked because the level 2 best of 55
		// is not over 99.
		Save ("HighScore", 100);
		Save ("L2HighScore", 55);
		Save ("tutorialScore", 7);
		Open ("menu");
		Assert.True (Get<Button> ("Level2").interactable);
		Assert.False (Get<Button> ("Level3").interactable);
		Assert.True (Get<Image> ("Lock3").enabled);
		Assert.Equal ("HighScore 55%", Get<Text> ("Level2Score").text);
		Assert.Equal ("HighScore 7%", Get<Text> ("TutorialScore").text);
	}

	[Fact]
	public void Buying_level_2_takes_1500_coins_and_opens_it ()
	{
		Save ("Coins", 1600);
		Open ("menu");
		// Buying with 1600 coins leaves 1600 - 1500 = 100. The buy button is then both disabled
		// and hidden.
		Tap ("Buy2");
		Assert.Equal (100, Saved ("Coins"));
		Assert.Equal (1, Saved ("level2Unlocked"));
		Assert.True (Get<Button> ("Level2").interactable);
		Assert.False (Get<Button> ("Buy2").enabled);
		Assert.False (Get<Image> ("Buy2").enabled);
	}

	[Fact]
	public void Buying_character_2_takes_500_coins_and_selects_it ()
	{
		Save ("Coins", 600);
		Open ("mainMenu");
		// Buying with 600 coins leaves 600 - 500 = 100 and moves the selected marker to character
		// 2.
		Tap ("Character2");
		Assert.Equal (100, Saved ("Coins"));
		Assert.Equal (1, Saved ("player2Purchased"));
		Assert.True (Get<Image> ("Selected2").enabled);
		Assert.False (Get<Image> ("Selected1").enabled);
		Tap ("Character1");
		Assert.True (Get<Image> ("Selected1").enabled);
		Assert.False (Get<Image> ("Selected2").enabled);
		// The Characters button toggles the slider, firing slider and then sliderOff.
		Tap ("Characters");
		Assert.Equal ("slider", Get<Animator> ("Slider").lastTrigger);
		Tap ("Characters");
		Assert.Equal ("sliderOff", Get<Animator> ("Slider").lastTrigger);
	}

	[Fact]
	public void Coin_total_shows_the_saved_coins ()
	{
		Save ("Coins", 1234);
		Open ("mainMenu");
		Assert.Equal ("1234", Get<Text> ("Coins").text);
	}

	[Fact]
	public void Sound_button_switches_the_sound_off_and_on ()
	{
		Open ("mainMenu");
		Tap ("Sound");
		Assert.Equal (1, Saved ("SoundControl"));
		Assert.Equal ("Off", Get<Image> ("Sound").sprite.name);
		Tap ("Sound");
		Assert.Equal (0, Saved ("SoundControl"));
		Assert.Equal ("On", Get<Image> ("Sound").sprite.name);
	}

	[Fact]
	public void A_rewarded_video_adds_50_to_the_saved_coins_and_the_next_one_is_ready ()
	{
		Open ("mainMenu");
		// The first scene is reopened before the level because, as the start test shows, that is
		// where the ad SDK starts and loads.
		AppLovin.ShowRewardedInterstitial ();
		Save ("Coins", 1200);
		Open (Scenes.First);
		Open ("game");
		// Two taps in a row each add 50 (1200 to 1250, then 1300), so a new video must be ready
		// after each one.
		Tap ("Video");
		Assert.Equal (1250, Saved ("Coins"));
		Tap ("Video");
		Assert.Equal (1300, Saved ("Coins"));
	}

	[Fact]
	public void Unlock_all_opens_characters_2_to_4_and_levels_2_to_6 ()
	{
		Open ("mainMenu");
		Tap ("UnlockAll");
		// A single tap sets all eight purchase and unlock flags to 1.
		foreach (string key in new[] { "player2Purchased", "player3Purchased", "player4Purchased", "level2Unlocked", "level3Unlocked", "level4Unlocked", "level5Unlocked", "level6Unlocked" })
			Assert.Equal (1, Saved (key));
		Tap ("Play");
		for (int level = 2; level <= 6; level++)
			Assert.True (Get<Button> ("Level" + level).interactable);
	}

	[Fact]
	public void Rate_opens_the_store_page ()
	{
		Open ("game");
		Tap ("Rate");
		// Rate only logs the opening of the store page, which is checked by prefix.
		Assert.Contains ("Opens https://play.google.com/store/apps/details?id=", log.ToString ());
	}
}
