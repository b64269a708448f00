/*
 * Plays pickup sounds: Impulsor, Escudo and Duplicador share the source on the object named
 * "Item", while ItemPuntos plays the one on "Bamboo", both found in Start.
 */
using UnityEngine;

public class Item_audio : MonoBehaviour {	
	public AudioSource audioitem;
	public AudioSource audiobamboo;

	void Start(){		
		audioitem = GameObject.Find ("Item").GetComponent <AudioSource>();
		audiobamboo = GameObject.Find ("Bamboo").GetComponent <AudioSource>();
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "Impulsor") {
			audioitem.Play ();
		}else if (col.tag == "Escudo") {
			audioitem.Play ();
		}else if (col.tag == "Duplicador") {
			audioitem.Play ();
		}else if (col.tag == "ItemPuntos") {
			audiobamboo.Play ();
		}
	}
}
