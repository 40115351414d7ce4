/*
 * Drives the slider Animator from openSlider. Every frame it sets the "slider" trigger while
 * openSlider is true and the "sliderOff" trigger while it is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class characterSlider : MonoBehaviour
{
		public bool openSlider;

		Animator animator;
	

	void Awake ()
	{
		
		animator = GetComponent<Animator> ();

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{

			if (openSlider)
				{
					animator.SetTrigger ("slider");

				} 
			else 
				{
					animator.SetTrigger ("sliderOff");
			
				}
		
		
	
		
	}
}
