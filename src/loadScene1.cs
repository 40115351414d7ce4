/*
 * Button handlers, each loading one scene by name and then resetting Time.timeScale to 1, because
 * the time scale carries over between scenes and a value of 0 would leave the new scene frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadScene1 : MonoBehaviour
{
    public int level2Unlocked;
    public int level3Unlocked;
    public int level4Unlocked;
    public int coins;

    // Use this for initialization

    void Awake()
    {
        level2Unlocked = PlayerPrefs.GetInt("level2Unlocked");
        level3Unlocked = PlayerPrefs.GetInt("level3Unlocked");
        level4Unlocked = PlayerPrefs.GetInt("level4Unlocked");
        coins = PlayerPrefs.GetInt("Coins");
    }

    void Start()
    {

    }

    public void RestartThis()
    {

        // LoadScene completes on the next frame, so setting the time scale after the call still
        // takes effect before the new scene runs.
        SceneManager.LoadScene("game");
        Time.timeScale = 1;

    }

    public void RestartLevel()
    {


        // Scene names must match exactly; "game2" is also the name scoreManager checks to track
        // the L2HighScore key.
        SceneManager.LoadScene("game2");
        Time.timeScale = 1;

    }

    public void startLevel3()
    {
        SceneManager.LoadScene("game3");
        Time.timeScale = 1;
    }

    public void startLevel4()
    {
        SceneManager.LoadScene("game4");
        Time.timeScale = 1;
    }

    public void mainMenu()
    {
        SceneManager.LoadScene("menu");
        Time.timeScale = 1;
    }

    public void homeMenu()
    {
        SceneManager.LoadScene("mainMenu");
        Time.timeScale = 1;
    }

    public void startLevel5()
    {
        SceneManager.LoadScene("game5");
        Time.timeScale = 1;
    }

    public void startLevel6()
    {
        SceneManager.LoadScene("game6");
        Time.timeScale = 1;
    }

    public void startTutorial()
    {
        SceneManager.LoadScene("tutorial");
        Time.timeScale = 1;
    }
}
