using UnityEngine;

public class Cazadores_dormidos : MonoBehaviour {
/*Este codigo es responsable de activar el vendaje y la piedra
 * cuando se confirma que todos los cazadores están dormidos por el dardo
 */
public bool todosdormidos;
public Hitbox_dardo_certero cazador1;
public Hitbox_dardo_certero cazador2;
public Hitbox_dardo_certero cazador3;
public Hitbox_dardo_certero cazador4;
public Hitbox_dardo_certero cazador5;
public GameObject Vendaje;
public GameObject Piedra;
void Update () {
	if (cazador1.estoydormido && cazador2.estoydormido && cazador3.estoydormido && cazador4.estoydormido && cazador5.estoydormido)
		todosdormidos = true;
		
	
		// From then on, both objects are activated again every frame.
		if(todosdormidos)
		{ 
			Vendaje.SetActive(true);
			Piedra.SetActive(true);
		}
	
}
}
