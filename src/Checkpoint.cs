using UnityEngine;

public class Checkpoint : MonoBehaviour {
/*Este codigo guarda este punto como checkpoint en Health y Muerte_caida
 * cuando el personaje lo atraviesa
 */
public Health Health;
public Muerte_caida Muerte_caida;

void OnTriggerEnter(Collider col)
{
	if(col.tag == "Player")
	{
	
	// Health and Muerte_caida both receive this object as their checkpoint.
	Health.checkpoint = this.gameObject;
	Muerte_caida.checkpoint = this.gameObject;
	}
}


}
