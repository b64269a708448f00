using UnityEngine;

public class Contador_juego : MonoBehaviour {
/*Este codigo es responsable de la gestión del marcador tiempo de la pantalla GUI, que se actualiza en tiempo real
 */

public GUIText TiempoCuenta;
public float contador ;
public int cuentasegundos;
public int cuentaminutos;
void Update () 
{
	contador += Time.deltaTime;
	
		cuentasegundos = (int)contador;
		cuentaminutos = cuentasegundos/60;
		
	// For example, 125.7 s shows 2:5, because the seconds are not zero-padded.
	TiempoCuenta.text = cuentaminutos + ":" + (cuentasegundos % 60) ;
}
}
