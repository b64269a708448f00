/*
 * Fall zone that moves the player back to the checkpoint and takes 10 points off the score when
 * the Player enters.
 */
using UnityEngine;

public class Caida_respawn : MonoBehaviour 
{
	public GameObject jugador;
	public GameObject checkpoint;
	public Puntuacion Puntuacion;

	public void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			jugador.transform.position = checkpoint.transform.position;
			// May go below zero here; Puntuacion.Update clamps it back to 0 on its next frame.
			Puntuacion.puntos = Puntuacion.puntos - 10;
		}
	}
}
