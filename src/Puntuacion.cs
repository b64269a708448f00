/*
 * Score holder: Update shows puntos, clamps negatives to 0 and sets quedanmenospuntos when the
 * total is under 20, while QuitaPuntos subtracts directly.
 */
using UnityEngine;

public class Puntuacion : MonoBehaviour 
{
	public int puntos;
	public GUIText Scoremarcador;
	public GameObject jugador;
	public GameObject itemsderecha;
	public GameObject itemsizquierda;
	public GameObject item;
	public bool quedanmenospuntos;
	public bool sergolpeado;

	// Update is called once per frame
	public void Update () 
	{
		// Written before the clamp, so a negative total shows for one frame.
		Scoremarcador.text = puntos + "";
		if(puntos < 0)
		{
			puntos = 0;
		}

		if(puntos < 20)
		{

			quedanmenospuntos = true;
		}

		else
		{
			quedanmenospuntos = false;
		}

	}

	public void QuitaPuntos(int damage)
	{
        
        puntos = puntos - damage;
		
	}
}
