using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class level6MenuScore : MonoBehaviour
{
    Text text;
    public int L6HighScore;

    void Awake()
    {
        text = GetComponent<Text>();
        L6HighScore = PlayerPrefs.GetInt("L6HighScore");
    }

    // Use this for initialization
    void Start()
    {
        L6HighScore = PlayerPrefs.GetInt("L6HighScore");
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt each frame from the value read at scene start, e.g. "HighScore 87%"; a missing
        // key shows 0.
        text.text = "HighScore " + L6HighScore + "%";
    }
}
