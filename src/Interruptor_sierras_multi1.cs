/*
 * When a collider tagged "Ataque" enters, sets a flag and turns on the Girar animator bool of
 * three saws, whose animators Start takes from the saw objects.
 */
using UnityEngine;

public class Interruptor_sierras_multi1 : MonoBehaviour {
	public Animator animator1;
	public Animator animator2;
	public Animator animator3;
	public GameObject sierra1;
	public GameObject sierra2;
	public GameObject sierra3;
	public bool interruptoractivado;

	void Start(){
		animator1 = sierra1.GetComponent<Animator>();
		animator2 = sierra2.GetComponent<Animator>();
		animator3 = sierra3.GetComponent<Animator>();
	}

	void OnTriggerEnter(Collider col){
		if (col.tag=="Ataque") {			
			interruptoractivado = true;
			animator1.SetBool("Girar",true);
			animator2.SetBool("Girar",true);
			animator3.SetBool("Girar",true);
		}
	}

}
