using UnityEngine;
using UnityEngine.UI;
public class Controles : MonoBehaviour {
/*Este codigo hace que se cargue la escena Opciones
 * al apretar en el menu un boton determinado
 */
    public void Comenzar_partida()
	{
		// Loads the same Opciones scene as the Opciones button does.
		Application.LoadLevel("Opciones");
	}
	
}
