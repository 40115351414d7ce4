/*
 * Makes the level 6 button interactable and stores the unlock flag once the level 5 best exceeds
 * 99, which means exactly 100 since scoreManager caps scores there, or once level 6 is already
 * unlocked. The level 5 best is read only in Awake; the flag is reread each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level6Unlock : MonoBehaviour
{
    public int L5HighScore;
    public int level6Unlocked;
    public Button level6;

    void Awake()
    {
        L5HighScore = PlayerPrefs.GetInt("L5HighScore");
        level6Unlocked = PlayerPrefs.GetInt("level6Unlocked");
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        level6Unlocked = PlayerPrefs.GetInt("level6Unlocked");

        if (L5HighScore > 99 || level6Unlocked == 1)
        {
            level6.interactable = true;
            level6Unlocked = 1;
            PlayerPrefs.SetInt("level6Unlocked", level6Unlocked);
        }
    }
}
