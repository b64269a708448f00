/*
 * Score doubler: Player contact sets multiplicador to 2 for 15 seconds, counted in Update, then
 * puts it back to 1.
 */
using UnityEngine;

public class Duplicador : MonoBehaviour 
{
	public int multiplicador;
	public float contadorduplicador;
	public bool estoymultiplicando;

	/// <summary>
	/// A factor of 1 means no doubling.
	/// </summary>
	public Duplicador()
	{
		multiplicador = 1;
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			// A repeat contact while active doesn't reset the timer, so doubling still ends 15
			// seconds after the first.
			estoymultiplicando = true;
		}
	}
	// Update is called once per frame
	public void Update () 
	{
		if(estoymultiplicando)
		{
			multiplicador = 2;

			// Summed frame time; at 60 fps it reaches 15 after about 900 frames, then resets to 0
			// so a later contact gets a fresh 15 seconds.
			contadorduplicador = contadorduplicador + Time.deltaTime;
			if(contadorduplicador >= 15)
			{
				multiplicador = 1;
				estoymultiplicando = false;
				contadorduplicador = 0;
			}
		}
	}
}
