/*
 * Destroys its own GameObject 20 seconds after a Player first enters its trigger, timed by summing
 * frame deltas.
 */
using UnityEngine;

public class Escudo_destruir : MonoBehaviour 
{
	public bool Escudo_activado;
	public float contadorescudo;

	public void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			Escudo_activado = true;
		}
	}

	// Update is called once per frame
	public void Update () 
	{
		if(Escudo_activado)
		{
			contadorescudo = contadorescudo + Time.deltaTime;
			// Reached on the first frame whose total hits 20, e.g. 19.99 plus a 0.02 delta.
			if(contadorescudo >= 20)
			{
				Escudo_activado = false;
				Destroy(gameObject);

			}
		}
	}
}
