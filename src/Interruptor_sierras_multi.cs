/*
 * While an "Ataque" collider stays inside and its parent's animator has Isatacking set, the active
 * saws are swapped for the disabled ones.
 */
using UnityEngine;

public class Interruptor_sierras_multi : MonoBehaviour {

	public GameObject sierrasactivadas;
	public GameObject sierrasdesactivadas;

	void OnTriggerStay (Collider col)
	{
		if (col.tag == "Ataque" && col.transform.parent.GetComponent<Animator>().GetBool ("Isatacking")) {
			sierrasactivadas.SetActive (false);
			sierrasdesactivadas.SetActive (true);
		}		
	}
}
