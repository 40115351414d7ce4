/*
 * Plays the StartFlag animation when any 2D collider enters its trigger, with no tag filter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startFlag : MonoBehaviour {
    Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        animator.SetTrigger("StartFlag");
    }
}
