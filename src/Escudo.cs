/*
 * Shield: Player contact sets Golpear_puntos.invencible, which blocks its point losses, and Update
 * clears it after 10 seconds of frame time.
 */
using UnityEngine;

public class Escudo : MonoBehaviour 
{
	public GameObject l;
	public Golpear_puntos Golpear_puntos;
	public float contadorinvencible;

	public void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			Golpear_puntos.invencible = true;
		}
	}

	// Update is called once per frame
	public void Update () 
	{
		// The count runs whenever invencible is true, whoever set it, and returns to 0 on expiry
		// so the next shield lasts a full 10 seconds.
		if(Golpear_puntos.invencible)
		{
			contadorinvencible = contadorinvencible + Time.deltaTime;
			if(contadorinvencible >= 10)
			{
				contadorinvencible = 0;
				Golpear_puntos.invencible = false;
			}
		}
	}
}
