/*
 * Switch struck by an Ataque collider: sets Girar on the Animators of three saw objects, which
 * Start fetches once.
 */
using UnityEngine;

public class Interruptor_plataformas : MonoBehaviour {

    private Animator animator1;
    private Animator animator2;
    private Animator animator3;
    public GameObject sierra1;
    public GameObject sierra2;
    public GameObject sierra3;
    public bool interruptoractivado;

    // Use this for initialization
    public void Start ()
    {
        // Each sierra object needs an Animator before the switch is hit.
        animator1 = sierra1.GetComponent<Animator>();
        animator2 = sierra2.GetComponent<Animator>();
        animator3 = sierra3.GetComponent<Animator>();
    }
	
    public void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Ataque")
        {
        // The flag stays true; later hits just set Girar again.
        interruptoractivado = true;
        animator1.SetBool("Girar",true);
        animator2.SetBool("Girar",true);
        animator3.SetBool("Girar",true);
        }
    }

}
