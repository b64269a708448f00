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
	bool cierto;
	cierto = true;
	if (cazador1.estoydormido ==cierto && cazador2.estoydormido ==cierto && cazador3.estoydormido ==cierto && cazador4.estoydormido ==cierto && cazador5.estoydormido==cierto)
		todosdormidos = true;
		
	
		// From then on, both objects are activated again every frame.
		if(todosdormidos == cierto)
		{ 
			Vendaje.SetActive(true);
			Piedra.SetActive(true);
		}
	
}
}
