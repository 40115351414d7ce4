/*
 * Button handler that opens the "menu" scene and resets Time.timeScale to 1 so it runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void RestartThis()
    {

        SceneManager.LoadScene("menu");
        Time.timeScale = 1;

    }

}
