/*
 * Fires the "setMenu" animation trigger in any frame where end is true. end is cleared at the end
 * of every Update, so one true value fires the trigger only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endMenu : MonoBehaviour
{
    
	Animator animator;
    
    public bool end;
	

		void Awake ()
		{
			animator = GetComponent<Animator> ();
		}

		void Start ()
		{
			end = false;
		}
    
    // Update is called once per frame
    void Update ()
	{
       
		if (end == true)
			{
			animator.SetTrigger ("setMenu");
			}

		end = false;
        
    }

}
