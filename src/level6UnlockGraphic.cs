/*
 * Hides the lock image while the stored level 6 unlock flag is 1 and shows it otherwise, polling
 * PlayerPrefs every frame so a coin or score unlock shows at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level6UnlockGraphic : MonoBehaviour {


    public int level6Unlocked;
    public Image unlockImage;

    void Awake()
    {

        level6Unlocked = PlayerPrefs.GetInt("level6Unlocked");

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
            unlockImage.enabled = false;
        }
        else
        {
            unlockImage.enabled = true;
        }
    }
}
