/*
 * Plays a hit sound and animation when a collider enters this trigger, then destroys the object
 * 0.2 seconds later. The sound is turned off when the saved SoundControl is 1 and turned on when
 * it is 0.
 */
using System.Collections;
using UnityEngine;


public class destroy : MonoBehaviour
{


    Animator animator;
	
	Vector2 coinSmash;
	
	AudioSource audio;

	public int SoundControl;

	void Awake()
	{
		
		animator = GetComponent<Animator> ();
		SoundControl = PlayerPrefs.GetInt ("SoundControl");
		audio = GetComponent<AudioSource> ();

	}

	void Start ()
	{

		if (SoundControl == 1) 
		{
			audio.enabled = false;
			
		} else if (SoundControl == 0) 
		{
			audio.enabled = true;
		}
		
	}

		void OnTriggerEnter2D(Collider2D other)
		{
			if (audio.enabled)
			{
				audio.Play ();
			}
	

			StartCoroutine (Destroy ());
		}
	


	IEnumerator Destroy ()
	{
		animator.SetTrigger ("coinHit");
		yield return new WaitForSeconds (0.2f);
		Destroy (gameObject);
	}
}
