/*
 * Shows the selection box only while the stored PlayerSet is 2. It polls PlayerPrefs each frame,
 * so a choice saved elsewhere moves the highlight without any call into this class.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class player2selected : MonoBehaviour
{
    public int playerSet;
    SpriteRenderer spriteRenderer;
    public Image SelectBox;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {
        playerSet = PlayerPrefs.GetInt("PlayerSet");

        if (playerSet == 2)
        {
            SelectBox.enabled = true;
        }
        else
        {
            SelectBox.enabled = false;
        }

    }
}
