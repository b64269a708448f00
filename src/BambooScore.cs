using UnityEngine;

public class BambooScore : MonoBehaviour {
/*Este codigo es responsable de la gestión de la pantalla GUI, que muestra el marcador de 
 * BambooScore, que se actualiza en tiempo real.
 */
public int bamboos ;

public GUIText BambooScoremarcador;

void Update () {

			BambooScoremarcador.text = bamboos + "";
	
	// Negative counts are clamped to 0, but only after being shown this frame.
	if(bamboos < 0){
		bamboos = 0;
		
		
	}
	}
}
