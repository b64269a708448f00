/*
 * Takes 20 points from Score when an Ataque or Trampa collider enters, unless invencible, which
 * Escudo sets, is true.
 */
using UnityEngine;

public class Golpear_puntos : MonoBehaviour 
{
	public Puntuacion Score;
	public bool invencible;

	public void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Ataque" && invencible == false) 
		{
			Score.QuitaPuntos(20);
		}
		if(col.tag == "Trampa" && invencible == false)
		{
			Score.QuitaPuntos(20);
		}

	}
}
