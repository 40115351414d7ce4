/*
 * Toggles the character selection slider. Each call flips openSlide between 0 and 1 and sets
 * openSlider on the first characterSlider found to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class characterSelect : MonoBehaviour
{
	public bool openSlider;

	public int openSlide;

	void Awake()
	{
		
	}

	void Start ()
	{
		
	}
	
	public void openSelectionSlider ()
	{

	
		if (openSlide == 0)
		{
			openSlide = 1;

			FindObjectOfType<characterSlider> ().openSlider = true;
		
		}
		else if (openSlide == 1)
		{
			openSlide = 0;
			
			FindObjectOfType<characterSlider> ().openSlider = false;

		}

	}

}
