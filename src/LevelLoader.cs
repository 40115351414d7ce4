using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sends the game back to "menu" when the object named "player" touches the trigger.
/// </summary>
public class LevelLoader : MonoBehaviour
{
	
	//level loader script if you need it for specific level buy button.
	bool playerInZone;
	public string levelToLoad;


	void Start ()
	{
		playerInZone = false;
	}
	
	void Update ()
	{
		if (playerInZone) {
		
			SceneManager.LoadScene ("menu");
			
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		
		// Matches by object name, not tag, so the player object must be named exactly "player".
		if (other.name == "player") {
			playerInZone = true;
		}




	}

	void OnTriggerExit2D (Collider2D other)
	{
		
		if (other.name == "player") {
			// Leaving the zone also sets the flag, so the menu loads on exit as well as on entry.
			playerInZone = true;
		}


	}
}
