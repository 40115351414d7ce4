/*
 * Shows live progress through a level as a whole percent and saves a best score for each level in
 * PlayerPrefs. Each frame it checks which of seven scene names are loaded. For each loaded one, it
 * measures the player's x between StartPoint and EndPoint, rounds the result and caps it at 100,
 * writes it to the Text, and compares it with that level's stored best. Scene "game" maps to
 * HighScore, "game2" to "game6" map to L2HighScore to L6HighScore, and "tutorial" maps to
 * tutorialScore. The menu and unlock scripts read these same keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scoreManager : MonoBehaviour
{
    Text text;
    /// <summary>
    /// True only on frames where the score beats the stored best; on the next frame at the same
    /// score it becomes false again, because the best has been raised to match.
    /// </summary>
    public bool newHighScore;
    public bool hasLost;
    /// <summary>
    /// Progress percent after rounding, still held as a float.
    /// </summary>
    public float score1;
    private Vector3 distanceWent;

    public Transform player;
    public Transform StartPoint;
    public Transform EndPoint;
    private float playerDistance;
    private float startDistance;
    private float endDistance;
    /// <summary>
    /// Unrounded progress percent: below 0 while the player is left of StartPoint and above 100
    /// past EndPoint.
    /// </summary>
    public float distancePercent;
    public int distancePercentInt;
    /// <summary>
    /// Displayed whole percent, capped at 100 but not floored at 0.
    /// </summary>
    public int score;
    /// <summary>
    /// Best for scene "game"; its key "HighScore" has no level prefix, unlike the L2 to L6 keys.
    /// </summary>
    public int HighScore;

    public int L2HighScore;
    public int L3HighScore;
    public int L4HighScore;
    public int L5HighScore;
    public int L6HighScore;

    /// <summary>
    /// Best for the tutorial, shown by tutorialLevelScore under the same key.
    /// </summary>
    public int tutorialScore;

    void Awake()
    {
        text = GetComponent<Text>();
        // The bests are loaded once here, and missing keys read as 0, so any score above 0 sets a
        // first best. Update then compares against these copies and writes to PlayerPrefs only
        // when one grows.
        HighScore = PlayerPrefs.GetInt("HighScore");

        L2HighScore = PlayerPrefs.GetInt("L2HighScore");

        L3HighScore = PlayerPrefs.GetInt("L3HighScore");
        
        L4HighScore = PlayerPrefs.GetInt("L4HighScore");

        L5HighScore = PlayerPrefs.GetInt("L5HighScore");

        L6HighScore = PlayerPrefs.GetInt("L6HighScore");

        tutorialScore = PlayerPrefs.GetInt("tutorialScore");
    }

    void Start()
    {

    }

    void Update()
    {

        // GetSceneByName matches only loaded scenes; if more than one of these scenes were loaded
        // at once, the later block's text and flag would win.
        if (SceneManager.GetSceneByName("game").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            // Example: StartPoint at x 10, EndPoint at x 210 and the player at x 59.2 give (49.2 /
            // 200) * 100 = 24.6 percent.
            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            // Mathf.Round gives the nearest whole number, so 24.6 becomes 25; FloorToInt then only
            // converts that whole value to an int.
            score1 = Mathf.Round(score1);
        
            score = Mathf.FloorToInt(score1);
            // Running past EndPoint would give more than 100, so both the display and the stored
            // best cap at 100, the value level6Unlock tests for on level 5.
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            // The comparison is strict: equalling the best does not set newHighScore.
            if (HighScore < score)
            {
                newHighScore = true;
                // The best is written as soon as it grows during play, not only when a run ends.
                PlayerPrefs.SetInt("HighScore", score);
                HighScore = score;
            }
            else
            {
                newHighScore = false;
            }
        }

        // Same computation as for "game", compared with and stored under L2HighScore.
        if (SceneManager.GetSceneByName("game2").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            score1 = Mathf.Round(score1);

            score = Mathf.FloorToInt(score1);
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            // The field is updated before saving, the reverse of the "game" block; the stored
            // result is the same.
            if (L2HighScore < score)
            {
                newHighScore = true;
                L2HighScore = score;
                PlayerPrefs.SetInt("L2HighScore", L2HighScore);
            }
            else
            {
                newHighScore = false;
            }
        }

        // Level 3 uses L3HighScore.
        if (SceneManager.GetSceneByName("game3").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            score1 = Mathf.Round(score1);

            score = Mathf.FloorToInt(score1);
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            if (L3HighScore < score)
            {
                newHighScore = true;
                L3HighScore = score;
                PlayerPrefs.SetInt("L3HighScore", L3HighScore);
            }
            else
            {
                newHighScore = false;
            }
        }

        // Level 4 uses L4HighScore.
        if (SceneManager.GetSceneByName("game4").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            score1 = Mathf.Round(score1);

            score = Mathf.FloorToInt(score1);
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            if (L4HighScore < score)
            {
                newHighScore = true;
                L4HighScore = score;
                PlayerPrefs.SetInt("L4HighScore", L4HighScore);
            }
            else
            {
                newHighScore = false;
            }
        }

        // Level 5 uses L5HighScore, the value level6Unlock reads to open level 6.
        if (SceneManager.GetSceneByName("game5").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            score1 = Mathf.Round(score1);

            score = Mathf.FloorToInt(score1);
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            if (L5HighScore < score)
            {
                newHighScore = true;
                L5HighScore = score;
                PlayerPrefs.SetInt("L5HighScore", L5HighScore);
            }
            else
            {
                newHighScore = false;
            }
        }

        // Level 6 uses L6HighScore, which level6MenuScore displays.
        if (SceneManager.GetSceneByName("game6").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            score1 = Mathf.Round(score1);

            score = Mathf.FloorToInt(score1);
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            if (L6HighScore < score)
            {
                newHighScore = true;
                L6HighScore = score;
                PlayerPrefs.SetInt("L6HighScore", L6HighScore);
            }
            else
            {
                newHighScore = false;
            }
        }

        // The tutorial uses tutorialScore.
        if (SceneManager.GetSceneByName("tutorial").isLoaded)
        {
            distanceWent.x = player.position.x - StartPoint.position.x;
            playerDistance = player.position.x;
            startDistance = StartPoint.position.x;
            endDistance = EndPoint.position.x;


            distancePercent = ((playerDistance - startDistance) / (endDistance - startDistance)) * 100;
            score1 = distancePercent;
            score1 = Mathf.Round(score1);

            score = Mathf.FloorToInt(score1);
            if (score > 100)
            {
                score = 100;
            }
            text.text = score + "%";


            if (tutorialScore < score)
            {
                newHighScore = true;
                tutorialScore = score;
                PlayerPrefs.SetInt("tutorialScore", tutorialScore);
            }
            else
            {
                newHighScore = false;
            }
        }
    }
}
