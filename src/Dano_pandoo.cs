using UnityEngine;

public class Dano_pandoo : MonoBehaviour {
/*Este codigo hace que cuando el dardo impacte tiene la posibilidad de infringir restar vida al marcador en barras
 * con el codigo  REMOTO Health.                  */
public Health Health;

void OnTriggerEnter(Collider col)
{
	// Only objects tagged Dardo_enemigo call Health.PierdeVida(1).
	if(col.tag == "Dardo_enemigo")
	
	Health.PierdeVida(1);
}
}
