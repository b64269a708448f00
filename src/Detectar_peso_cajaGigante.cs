using UnityEngine;

public class Detectar_peso_cajaGigante : MonoBehaviour {
/*Este codigo es para detectar el paso del personaje por el sitio donde se encaja la caja y 
 * comienza a caer y llamar a la animacion caida. Está implementado enel animator 
 */

public Animator animator;
public GameObject caja;
	void Start ()
	
	{

		// caja must have an Animator; it is fetched once here.
		animator = caja.GetComponent<Animator>();

	
	}

	void OnTriggerEnter(Collider col)
	{
		// Isfalling is set on player entry and is never cleared here.
		if(col.tag == "Player")
		
		animator.SetBool("Isfalling",true);
	}
}
