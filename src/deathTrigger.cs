/*
 * Reacts when a 2D collider enters the trigger by comparing the entering object's tag with the tag
 * of the first playerMovement found; both branches end with no further action.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class deathTrigger : MonoBehaviour
{

	void Start ()
	{

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		
		if (other.gameObject.tag == FindObjectOfType<playerMovement>().tag)
		{
			return;
		}
		else
		{
		
		}
			
	}
}
