/*
 * Button handler that reloads scene "game2" and restores Time.timeScale to 1 so it runs unpaused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadScene2 : MonoBehaviour
{
    // Use this for initialization

    void Start()
    {

    }

    public void RestartThis()
    {

        SceneManager.LoadScene("game2");
        Time.timeScale = 1;

    }

}
