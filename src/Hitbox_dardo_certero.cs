/*
 * Dart hit on an enemy: a Dardos collider starts the enemy's sleep animation, destroys its
 * vision-field object and marks it asleep.
 */
using UnityEngine;

public class Hitbox_dardo_certero : MonoBehaviour {
    public Animator animator;
    public GameObject enemigo;
    public GameObject campo_de_vision;
    public bool estoydormido;


    // Use this for initialization
    public void Start ()
    {
        // Replaces any Inspector Animator with the enemy's own, so enemigo must be assigned.
        animator = enemigo.GetComponent<Animator>();
    }
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Dardos")
        {
            
            animator.SetBool("Isstartingtosleep", true);
            Destroy(campo_de_vision.gameObject);
            estoydormido = true;
        }
    }
}
