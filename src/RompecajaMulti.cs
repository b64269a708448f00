/*
 * Breaks a box while it touches a punch collider whose parent Animator has Isatacking set. It
 * plays the break sound if it is not already playing and starts the Rompe animation, then after 2
 * seconds shows Bamboos and destroys the box.
 */
using UnityEngine;
using UnityEngine.Networking;

public class RompecajaMulti : NetworkBehaviour{
	public Animator anim;
	
	public PlayerControllerMulti MultiController;
	public GameObject Bamboos;
	public AudioSource audiorompecaja;
	void Start (){
		anim = GetComponent<Animator>();
		audiorompecaja = GameObject.Find ("Rompecaja").GetComponent<AudioSource> ();
		
	}
	
	
	void OnTriggerStay (Collider col){
		
		if(col.tag == "Ataque" && col.transform.parent.GetComponent<Animator>().GetBool("Isatacking") == true){
			if(!audiorompecaja.isPlaying){
				audiorompecaja.Play();
				
			}
			anim.SetBool ("Rompe", true);
			Invoke ("destruyeCaja",2f);
			
			
		}
	}
	void destruyeCaja (){
		Bamboos.SetActive(true);
		Destroy (gameObject);
	}
	
}
