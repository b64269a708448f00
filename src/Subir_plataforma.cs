/*
 * A Dardos collider sets the Subir bool on plataforma00's Animator, which Start fetches; nothing
 * here resets it.
 */
using UnityEngine;

public class Subir_plataforma : MonoBehaviour {
    public GameObject plataforma00;
    private Animator animator;
	// Use this for initialization
	
    public void Start()
    {
        animator = plataforma00.GetComponent<Animator>();
    }
	
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Dardos")
        {
            animator.SetBool("Subir", true);
        }
    }
}
