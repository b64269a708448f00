/*
 * Lets the player drop up to three traps with the F key, each spawned at the colocatrampa object's
 * position.
 */
using UnityEngine;

public class Colocar_trampas : MonoBehaviour 
{
	public GameObject trampa;
	public GameObject colocatrampa;
	public int contadortrampas;

	public Colocar_trampas()
	{
		contadortrampas = 3;
	}
	// Update is called once per frame
	public void Update () 
	{
	// GetKeyDown is true only on the press frame, so holding F places a single trap; at zero no
	// more spawn.
	if(Input.GetKeyDown(KeyCode.F) && contadortrampas > 0)
		{
		Instantiate(trampa, colocatrampa.transform.position, Quaternion.identity);
		contadortrampas = contadortrampas - 1;
		}
	
	}
}
