/*
 * Requests 60 frames per second when its scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startScript : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
	}
	
	void Start () {

       

        Application.targetFrameRate = 60;

	}
}
