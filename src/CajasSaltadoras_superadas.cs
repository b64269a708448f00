using UnityEngine;

public class CajasSaltadoras_superadas : MonoBehaviour {
/*Este codigo avisa al generador de cajas saltadoras de que la fase ha sido superada
 * cuando el personaje entra en el col trigger
 */
public Spawn_cajas_saltadoras Spawn_cajas_saltadoras;
	
	void OnTriggerEnter(Collider col)
	{
		// Player entry marks the phase passed, and it is never unset here.
		if(col.tag == "Player")
		Spawn_cajas_saltadoras.fasesuperada = true;
	}
}
