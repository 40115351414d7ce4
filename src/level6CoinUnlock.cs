/*
 * Lets the player buy level 6 with saved coins, and disables the buy button and hides its image
 * once level 6 is unlocked by any route. State lives in the PlayerPrefs keys "level6Unlocked" and
 * "Coins", which level6Unlock also writes, so Update and unlockLevel6Coins reread them rather than
 * trust the copies taken in Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level6CoinUnlock : MonoBehaviour
{
    public int level6Unlocked;
    public int coins;
    private int level6cost = 9500;
    public Button level6Button;
    public Image unlock6Image;

    // Use this for initialization

    void Awake()
    {

        level6Unlocked = PlayerPrefs.GetInt("level6Unlocked");
        coins = PlayerPrefs.GetInt("Coins");

    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        level6Unlocked = PlayerPrefs.GetInt("level6Unlocked");

        if (level6Unlocked == 1)
        {
            level6Button.enabled = false;
            unlock6Image.enabled = false;
        }
        else
        {
            level6Button.enabled = true;
            unlock6Image.enabled = true;
        }
    }

    public void unlockLevel6Coins()
    {
        level6Unlocked = PlayerPrefs.GetInt("level6Unlocked");
        coins = PlayerPrefs.GetInt("Coins");


        if (level6Unlocked == 1)
        {
            return;
        }

        // The test is strictly greater: with 9500 coins the purchase is refused, and with 9501 it
        // succeeds and leaves 1.
        if (coins > level6cost)
        {
            level6Unlocked = 1;
            coins -= level6cost;
            PlayerPrefs.SetInt("level6Unlocked", level6Unlocked);
            PlayerPrefs.SetInt("Coins", coins);
        }
        else
        {
            return;
        }
    }
}
