using UnityEngine;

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
			// 9 is the boosted value that Update looks for. Normal speed is 5 and the animator
			// plays 1.5x faster while boosted.
			velocidadPandoo = 9f;
			Scriptjugador = col.GetComponent<PlayerControllerMulti> ();
			Animatorjugador = col.GetComponent<Animator> ();
			col.GetComponent<PlayerControllerMulti> ().speed=velocidadPandoo;
			col.GetComponent<Animator> ().speed = 1.5f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (velocidadPandoo==9f) {
			Invoke ("restablecervelocidad",10);
		}
	}
	/// <summary>
	/// Restores whichever player last entered the trigger.
	/// </summary>
	void restablecervelocidad (){
		velocidadPandoo = 5;
		Scriptjugador.speed = velocidadPandoo;
		Animatorjugador.speed = 1f;
	}
}
