/*
 * These tests check the rules behind the jobs, each from cleared prefs. They cover per-level
 * routing and restarts, jump conditions, per-level best scores, ad fallback on deaths, unlocking
 * by score or purchase, strict coin prices and sound muting. Theories repeat one check over every
 * level, shop button or character, with the expected scene, key or price given inline.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : Play
{
	[Theory]
	[InlineData ("Level1", "game")]
	[InlineData ("Level2", "game2")]
	[InlineData ("Level3", "game3")]
	[InlineData ("Level4", "game4")]
	[InlineData ("Level5", "game5")]
	[InlineData ("Level6", "game6")]
	[InlineData ("Tutorial", "tutorial")]
	public void Each_level_button_opens_its_level_and_Retry_there_restarts_it (string button, string scene)
	{
		// Levels 2 to 6 are unlocked first so that every level button can be tapped.
		for (int level = 2; level <= 6; level++)
			Save ("level" + level + "Unlocked", 1);
		Open ("menu");
		Tap (button);
		Assert.Equal (scene, Scene);
		Engine.Run (1);
		Tap ("Retry");
		Assert.Equal (scene, Scene);
		Assert.True (Player.x < 1);
	}

	[Fact]
	public void Jumping_needs_the_ground_and_a_press_held_past_015_s_jumps_higher ()
	{
		// A one-frame click of mouse 0 jumps just as space does.
		Open ("game");
		Input.Press ("mouse 0");
		Engine.Step ();
		Input.Release ("mouse 0");
		Engine.Run (0.3f);
		Assert.True (Player.y > 1.5);
		// Pressing again in mid-air must add no lift, so the vertical speed only keeps falling.
		float falling = Get<Rigidbody2D> ("player").velocity.y;
		Input.Press ("space");
		Engine.Step ();
		Input.Release ("space");
		Assert.True (Get<Rigidbody2D> ("player").velocity.y < falling);

		// The same total time is compared twice: a one-frame tap, and a press held for 0.4 s. The
		// held press must end more than 0.1 higher, because holding past 0.15 s jumps higher.
		Open ("game");
		Input.Press ("space");
		Engine.Step ();
		Input.Release ("space");
		Engine.Run (0.4f);
		float tapped = Player.y;
		Open ("game");
		Input.Press ("space");
		Engine.Run (0.4f);
		Input.Release ("space");
		Engine.Step ();
		Assert.True (Player.y > tapped + 0.1f);
	}

	[Theory]
	[InlineData ("game", "HighScore", "")]
	[InlineData ("game2", "L2HighScore", "")]
	[InlineData ("game3", "L3HighScore", "")]
	[InlineData ("game4", "L4HighScore", "")]
	[InlineData ("game5", "L5HighScore", "HighScore 30%")]
	[InlineData ("game6", "L6HighScore", "HighScore 30%")]
	[InlineData ("tutorial", "tutorialScore", "HighScore 30%")]
	public void Each_level_saves_its_own_best_and_never_lowers_it (string scene, string key, string best)
	{
		// The stored best of 30 must survive the 20% reached at two seconds, and 40 replaces it
		// two seconds later. The Best label is filled only in game5, game6 and tutorial.
		Save (key, 30);
		Open (scene);
		Engine.Run (2);
		Assert.Equal ("20%", Get<Text> ("Score").text);
		Assert.Equal (30, Saved (key));
		Assert.Equal (best, Get<Text> ("Best").text);
		Engine.Run (2);
		Assert.Equal (40, Saved (key));
		// The percentage is measured from StartPoint. With StartPoint at -100 and the player near
		// x 40, the 70% matches 140 of 200 units to a finish near x 100.
		GameObject.Find ("StartPoint").transform.position = new Vector3 (-100, 0);
		Engine.Step ();
		Assert.Equal ("70%", Get<Text> ("Score").text);
	}

	[Fact]
	public void Every_third_death_shows_AdMob_or_else_AppLovin_and_the_next_death_requests_anew ()
	{
		// A count of 2 makes this death the third, so the AdMob interstitial is shown.
		Save ("timesDied", 2);
		Open ("game");
		Engine.Run (6);
		Assert.Contains ("AdMob: interstitial shown", log.ToString ());

		// The first scene is reopened so that the ads start again, now with AdMob returning no
		// fill.
		Open (Scenes.First);
		InterstitialAd.noFill = true;
		Save ("timesDied", 5);
		Open ("game");
		// The log is cleared so that only lines from this run are checked.
		log.GetStringBuilder ().Clear ();
		Engine.Run (6);
		// The sixth death is again a multiple of three. AdMob has no fill, so the AppLovin
		// interstitial is shown instead.
		Assert.Equal (6, Saved ("timesDied"));
		Assert.DoesNotContain ("AdMob: interstitial shown", log.ToString ());
		Assert.Contains ("AppLovin: interstitial shown", log.ToString ());

		InterstitialAd.noFill = false;
		Open ("game");
		log.GetStringBuilder ().Clear ();
		Engine.Run (6);
		// The seventh death shows no interstitial, but AdMob requests a new one.
		Assert.Equal (7, Saved ("timesDied"));
		Assert.DoesNotContain ("interstitial shown", log.ToString ());
		Assert.Contains ("AdMob: interstitial loaded", log.ToString ());
	}

	[Theory]
	[InlineData ("HighScore", "level2Unlocked", 2)]
	[InlineData ("L2HighScore", "level3Unlocked", 3)]
	[InlineData ("L3HighScore", "level4Unlocked", 4)]
	[InlineData ("L4HighScore", "level5Unlocked", 5)]
	[InlineData ("L5HighScore", "level6Unlocked", 6)]
	public void A_level_opens_on_the_previous_best_over_99_or_once_bought (string previousBest, string bought, int level)
	{
		// A previous best of 99 is not enough: the level stays locked and its buy image stays
		// shown.
		Save (previousBest, 99);
		Open ("menu");
		Assert.False (Get<Button> ("Level" + level).interactable);
		Assert.True (Get<Image> ("Buy" + level).enabled);

		Save (previousBest, 100);
		Open ("menu");
		Assert.True (Get<Button> ("Level" + level).interactable);
		Assert.False (Get<Image> ("Buy" + level).enabled);
		// Only levels above 2 have a Lock image to check.
		if (level > 2)
			Assert.False (Get<Image> ("Lock" + level).enabled);

		// With all scores cleared, the purchase flag alone must open the level.
		PlayerPrefs.DeleteAll ();
		Save (bought, 1);
		Open ("menu");
		Assert.True (Get<Button> ("Level" + level).interactable);
	}

	[Theory]
	[InlineData ("Buy2", 1500, "level2Unlocked")]
	[InlineData ("Buy3", 3500, "level3Unlocked")]
	[InlineData ("Buy4", 9000, "level4Unlocked")]
	[InlineData ("Buy5", 9500, "level5Unlocked")]
	[InlineData ("Buy6", 9500, "level6Unlocked")]
	public void A_level_is_bought_only_with_more_coins_than_its_price_and_once (string button, int price, string key)
	{
		// Coins exactly equal to the price buy nothing: more coins than the price are needed.
		Save ("Coins", price);
		Open ("menu");
		Tap (button);
		Assert.Equal (price, Saved ("Coins"));
		Assert.Equal (0, Saved (key));

		Save ("Coins", price + 1);
		// A second tap after the purchase must cost nothing, so the coins stay at price + 1 -
		// price = 1.
		Tap (button);
		Tap (button);
		Assert.Equal (1, Saved ("Coins"));
		Assert.Equal (1, Saved (key));
		Assert.False (Get<Button> (button).enabled);
	}

	[Theory]
	[InlineData ("Character2", 500, 2, null, null)]
	[InlineData ("Character3", 1500, 3, "Price3Coin", "Price3")]
	[InlineData ("Character4", 4000, 4, "Price4Coin", "Price4")]
	public void A_character_is_bought_only_with_more_coins_than_its_price_and_once (string button, int price, int character, string priceIcon, string priceText)
	{
		// With coins equal to the price, the purchase fails and PlayerSet stays 0.
		Save ("Coins", price);
		Open ("mainMenu");
		Tap (button);
		Assert.Equal (price, Saved ("Coins"));
		Assert.Equal (0, Saved ("PlayerSet"));

		Save ("Coins", price + 1);
		Open ("mainMenu");
		Tap (button);
		// Switching to character 1 and back reselects the bought character without charging again,
		// so the coins stay at 1.
		Tap ("Character1");
		Tap (button);
		Assert.Equal (1, Saved ("Coins"));
		Assert.Equal (character, Saved ("PlayerSet"));
		Assert.Equal (1, Saved ("player" + character + "Purchased"));
		Open ("mainMenu");
		// Character 2 has no price icon or text to check, so its rows pass null.
		if (priceIcon != null) {
			Assert.False (Get<Image> (priceIcon).enabled);
			Assert.False (Get<Text> (priceText).enabled);
		}
	}

	[Fact]
	public void With_the_sound_off_music_jump_and_coins_stay_silent ()
	{
		// SoundControl 1 means sound off, as the Sound button test shows. Animations still play,
		// but music, coin and jump sounds must stay silent.
		Save ("SoundControl", 1);
		Open ("game");
		Assert.False (Get<AudioSource> ("Music").isPlaying);
		Engine.Run (0.95f);
		Assert.Equal ("coinHit", Get<Animator> ("Coin10").lastTrigger);
		Assert.False (Get<AudioSource> ("Coin10").isPlaying);
		Input.Press ("space");
		Engine.Run (0.2f);
		Assert.Equal ("Dab", Get<SpriteRenderer> ("player").sprite.name);
		Assert.False (Get<AudioSource> ("player").isPlaying);
	}
}
