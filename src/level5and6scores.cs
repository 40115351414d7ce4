/*
 * Shows the saved high score for whichever of the "game5", "game6" or "tutorial" scenes is loaded,
 * as "HighScore N%". The scores are read once in Start. If more than one of these scenes is
 * loaded, the last matching check in Update wins, so "tutorial" takes priority.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class level5and6scores : MonoBehaviour
{


		Text text;

		public int L5HighScore;

		public int L6HighScore;

		public int tutorialScore;

		void Awake ()
		{
				text = GetComponent<Text> ();
		}

		void Start ()
		{
				L5HighScore = PlayerPrefs.GetInt ("L5HighScore");
				L6HighScore = PlayerPrefs.GetInt ("L6HighScore");
				tutorialScore = PlayerPrefs.GetInt ("tutorialScore");
		}

		void Update ()
		{

		
				if (SceneManager.GetSceneByName ("game5").isLoaded) {
						text.text = "HighScore " + L5HighScore + "%";

				}
				if (SceneManager.GetSceneByName ("game6").isLoaded) {
						text.text = "HighScore " + L6HighScore + "%";
			
				}
				if (SceneManager.GetSceneByName ("tutorial").isLoaded) {
						text.text = "HighScore " + tutorialScore + "%";
				}
		}


}
