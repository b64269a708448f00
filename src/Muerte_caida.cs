/*
 * Fall zone: on Player entry it costs one life through Health and moves the player to the
 * checkpoint.
 */
using UnityEngine;

public class Muerte_caida : MonoBehaviour {
    public Health Health;
    public GameObject checkpoint;
    public GameObject jugador;
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Player")
        {

        Health.PierdeVida(1);
        // The move happens even while PierdeVida ignores the damage.
        jugador.transform.position = checkpoint.transform.position;
        }
    }
}
