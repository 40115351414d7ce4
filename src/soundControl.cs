/*
 * Toggles game sound through the PlayerPrefs key "SoundControl", where 0 means on and 1 means off,
 * and keeps the button sprite matching it. Update rereads the key every frame. ChangeSound flips
 * the value between 0 and 1 and saves it, and does nothing for any other value. playerMovement
 * reads the key when a level loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class soundControl : MonoBehaviour {

    public int SoundControl;
    public Image SoundButton;
    public Sprite On;
    public Sprite Off;

    // Use this for initialization
    void Awake () {
        SoundControl = PlayerPrefs.GetInt("SoundControl");
    }
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        SoundControl = PlayerPrefs.GetInt("SoundControl");

        if(SoundControl == 1)
        {
            SoundButton.sprite = Off;
        }else if(SoundControl == 0)
        {
            SoundButton.sprite = On;
        }
        
	}

    public void ChangeSound()
    {
        if(SoundControl == 1)
        {
            SoundControl = 0;
            PlayerPrefs.SetInt("SoundControl", SoundControl);
            SoundButton.sprite = On;
        }
        else if(SoundControl == 0)
        {
            SoundControl = 1;
            PlayerPrefs.SetInt("SoundControl", SoundControl);
            SoundButton.sprite = Off;
        }
    }
}
