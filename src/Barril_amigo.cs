using UnityEngine;

public class Barril_amigo : MonoBehaviour{
/*Este codigo es para la destrucción del barril amigo en el escenario: en el collider del barril, al colisionar
 * con el personaje se destruirá el objeto por lo que incrementará en 5 el numero de barriles ganados al 
 * marcador BambooScore.
 */
public GameObject jugador;
public BambooScore BambooScore;

	void OnTriggerEnter(Collider col)
	{
		
		if(col.tag == "Player")
		{
			// Adds 5 to the shared BambooScore counter before the barrel is removed.
			BambooScore.bamboos +=5;
			Destroy(this.gameObject);
		}
}
	void Main () {
		
	}
	
	
}
