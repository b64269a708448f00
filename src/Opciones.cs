using UnityEngine;
using UnityEngine.UI;
public class Opciones : MonoBehaviour {
/*Este codigo hace que se cargue la escena de opciones
 * al apretar en el menu un boton determinado
 */
    public void Comenzar_partida()
	{
		// The name must match a scene added to the build exactly.
		Application.LoadLevel("Opciones");
	}
}
