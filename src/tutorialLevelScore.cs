/*
 * Shows the stored tutorial best as "HighScore N%" every frame. The value is read only in Awake
 * and Start, so a best saved by scoreManager later in the same scene appears only after a reload.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tutorialLevelScore : MonoBehaviour
{
    Text text;
    public int tutorialScore;
    
    void Awake()
    {
        text = GetComponent<Text>();
        tutorialScore = PlayerPrefs.GetInt("tutorialScore");
    }

    // Use this for initialization
    void Start()
    {
        tutorialScore = PlayerPrefs.GetInt("tutorialScore");
    }

    // Update is called once per frame
    void Update()
    {
        text.text = "HighScore " + tutorialScore + "%";
    }
}
