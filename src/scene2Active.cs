using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene2Active : MonoBehaviour
{

    public GameObject Scene2Button;
    public Button button2;
    public int HighScore;

    // Use this for initialization
    void Awake()
    {
        HighScore = PlayerPrefs.GetInt("HighScore");
    }

    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        // The level 1 best reaches 100 only by finishing the level. It is read once in Awake, and
        // the button is never disabled here.
        if (HighScore > 99)
        {

            button2.interactable = true;

        }

    }
}
