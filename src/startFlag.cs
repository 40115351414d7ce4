using UnityEngine;
using UnityEngine.SceneManagement;

public class startFlag : MonoBehaviour {
    Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    void OnTriggerEnter2D(Collider2D deathTrigger)
    {
        animator.SetTrigger("StartFlag");
    }
}
