using UnityEngine; 

public class Activa_cajas_ocultas: MonoBehaviour {
/*Este codigo hace que al impactar un dardo sobre este collider se activen los objetos asignados
 */
public GameObject Cajas;

	void OnTriggerEnter(Collider col)
	{
		// Only objects tagged Dardos reveal Cajas, and nothing here hides them again.
		if(col.tag == "Dardos")
		
		Cajas.SetActive(true);
		
		
	}
		
	
}
