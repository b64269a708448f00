using UnityEngine;

public class Dano_sierra : MonoBehaviour {
/*Este codigo hace que cuando es tocada con impactado por la sierra cuando esta direccionada a un lado izquierdo, 
 * la sierra no llegue a impactar porque le da tiempo a apretar el disparo, por lo que en el codigo de abajo, cuando
 * el timer, es menor de 5 segundos, como la limitacion de la sierra no es fija, ya que se mueve de punto a punto, para
 * inmovilizarla necesita mas de 5 segundos para tocarnos, por lo que se debe apretar el boton en menos de 5 segundos
 */
public Health Health;
public float contadorvisibilidad;
public GameObject Personaje;
public bool personajellega;
public Interruptor_plataformas Interruptor_plataformas;
void OnTriggerEnter(Collider col)
{
	// Applies only to the player while the switch is off and contadorvisibilidad is under 5; this
	// script never changes that counter.
	if(col.tag == "Player"
	&& Interruptor_plataformas.interruptoractivado == false
	&& contadorvisibilidad < 5)
	
		{
		personajellega = true;
		Health.PierdeVida(1);
		}
}
}
