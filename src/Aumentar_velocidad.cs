using UnityEngine;
using System.Collections;

public class Aumentar_velocidad : MonoBehaviour {

	public float velocidadPandoo;
	public PlayerControllerMulti Scriptjugador;
	public Animator Animatorjugador;

	// Use this for initialization
	void Start () {
		velocidadPandoo = 5f;
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			// Normal speed is 5 and the animator plays 1.5x faster while boosted.
			velocidadPandoo = 9f;
			Scriptjugador = col.GetComponent<PlayerControllerMulti> ();
			Animatorjugador = col.GetComponent<Animator> ();
			col.GetComponent<PlayerControllerMulti> ().speed=velocidadPandoo;
			col.GetComponent<Animator> ().speed = 1.5f;
			StartCoroutine (restablecervelocidad (Scriptjugador, Animatorjugador));
		}
	}

	/// <summary>
	/// Restores the player that entered, ten seconds after it entered.
	/// </summary>
	IEnumerator restablecervelocidad (PlayerControllerMulti jugador, Animator animjugador){
		yield return new WaitForSeconds (10);
		velocidadPandoo = 5;
		jugador.speed = velocidadPandoo;
		animjugador.speed = 1f;
	}
}
