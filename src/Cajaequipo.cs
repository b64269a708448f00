using UnityEngine;

public class Cajaequipo : MonoBehaviour {
/*Este codigo responde a la acción del personaje de golpear con su espada una caja determinada,
 * abriendola y notificando al codigo Disparar de que el equipo esta disponible
 */
public Disparar Disparar;
public Animator anim;

void OnTriggerEnter(Collider col)
{
	if(col.tag == "Ataque")
	{
	// Objects tagged Ataque open the box and enable firing in Disparar.
	anim.SetBool("abrir",true);
	Disparar.equipodisponible = true;
	}
}
}
