using UnityEngine;


public class Alcance_disparo: MonoBehaviour {
/*Codigo que controla la distancia de tiro del personaje, ya que al recorrer una distancia determinada,
 * al impactar en el collider será destruido, lo mismo que se destruye a los 4 segundos de ser 
 * lanzado.
 */
	void OnCollisionEnter()
	{
		// Any collision removes the projectile, which limits how far it travels.
		Destroy(this.gameObject);
	}
	void Start () {
		Destroy(this.gameObject,4);
	}
	
	

}
