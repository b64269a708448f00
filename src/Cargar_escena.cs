using UnityEngine;
using UnityEngine.UI;
public class Cargar_escena : MonoBehaviour {
/*Este codigo hace que empiece a cargarse la escena
 * especificada al apretar un boton
 */
	public string level;

    /// <summary>
    /// Meant for a UI button's click event; loads the scene named in level.
    /// </summary>
    public void Comenzar_partida()
    {
    	// level must name a scene included in the build.
    	Application.LoadLevel(level);
	}
}
