/*
 * On contact with a Cazador collider, sets the sacudida bool on the assigned hunter Animator;
 * nothing here clears it.
 */
using UnityEngine;

public class Sacudida_cazadores : MonoBehaviour {
    public Animator animcazador;
	
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Cazador")
        {
            animcazador.SetBool("sacudida",true);
        }
    }
}
