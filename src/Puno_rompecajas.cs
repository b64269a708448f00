/*
 * Breaks a box when a punch collider enters it: the child rigidbodies stop being kinematic so the
 * pieces fall, and 1.5 seconds later the puntos object is shown and the box destroyed.
 */
using UnityEngine;
using UnityEngine.Networking;

public class Puno_rompecajas : NetworkBehaviour{
	public Component [] caja;
	public bool destruida;
	public GameObject puntos;
	public float tiempo;


	
	void Start (){
		caja = gameObject.GetComponentsInChildren<Rigidbody>();
		
	}
	
	void Update (){

		if (destruida == true) {
			tiempo = tiempo + Time.deltaTime;
			if (tiempo >= 1.5) {
				puntos.SetActive(true);
				Destroy (gameObject);
			}
		}
		
		
	}


	
	void OnTriggerEnter (Collider col){
		
		if(col.tag == "Ataque"){
			foreach (Rigidbody r in caja ) {
				r.isKinematic = false;

			}

			destruida = true;
		

			
		}
	}
	


}
