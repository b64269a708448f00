/*
 * Item spawner: a Player entering the trigger sets a flag, Update turns it into a call of
 * generador_items five seconds later, and that call instantiates one of three power-up prefabs at
 * this object's position. The flag is cleared at once, so each contact schedules one spawn.
 */
using UnityEngine;

public class Generador_aleatorio_items : MonoBehaviour 
{

	public bool objetoobtenido;
	public GameObject impulsor;
	public GameObject duplicador;
	public GameObject escudo;
	public int numero_prefab;

	// Update is called once per frame
	public void Update () 
	{
		if(objetoobtenido)
		{
			// Invoke looks the method up by its name string, so renaming generador_items stops the
			// spawn.
			Invoke("generador_items", 5f);
			
			objetoobtenido = false;
		}
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			objetoobtenido = true;
		}
	}

	public void generador_items()
	{

		// Integer Random.Range excludes the maximum, so the result is 1, 2 or 3; e.g. 2 spawns the
		// doubler.
		numero_prefab = Random.Range(1, 4);
		switch(numero_prefab)
		{
			case 1:
				Instantiate(impulsor, transform.position, Quaternion.identity);
				break;

			case 2:
				Instantiate(duplicador, transform.position, Quaternion.identity);
				break;

			case 3:
				Instantiate(escudo, transform.position, Quaternion.identity);
				break;
		}

	}
}
