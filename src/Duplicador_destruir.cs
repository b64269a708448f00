/*
 * Once a Player touches it, counts 20 seconds of frame time and then destroys its own GameObject.
 */
using UnityEngine;

public class Duplicador_destruir : MonoBehaviour 
{
	public bool Duplicador_activado;
	public float contadorduplicador;

	public void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			// A further contact only sets the flag again; the running count isn't reset.
			Duplicador_activado = true;
		}
	}

	// Update is called once per frame
	public void Update () 
	{
		if(Duplicador_activado)
		{
			contadorduplicador = contadorduplicador + Time.deltaTime;
			// Checked every frame, so destruction lands on the first frame whose total reaches 20.
			if(contadorduplicador >= 20)
			{
				Duplicador_activado = false;
				Destroy(gameObject);

			}
		}
	}
}
