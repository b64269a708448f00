using UnityEngine;

public class Cajassaltadoras_norompen : MonoBehaviour {
/*Este codigo hace saltar al personaje al tocar una caja saltadora, sumando un punto al marcador
 * en los primeros saltos, y controla la animacion de salto
 */
public Score Score;
public int contadorsalto;
public Animator animator;
public PlayerController PlayerController;
public GameObject protagonista;
	
	void Start () {
	
	animator = protagonista.GetComponent<Animator>();
	
	}
	

void OnTriggerEnter(Collider col)
{
	if(col.tag == "Saltopandastico")
		{
		// Overrides vertical movement with the jump speed to bounce the player.
		PlayerController.moveDirection.y = PlayerController.jumpSpeed;
		contadorsalto++;
		// Only the first four bounces score: counts 1 to 4 add a point, later ones do not.
		if(contadorsalto <5)
		Score.puntos = Score.puntos + 1;
		
		}
}

void OnTriggerStay(Collider col)
{
	if(col.tag == "Saltopandastico")
		{
		animator.SetBool("IsJumping",true);
		}
}
void OnTriggerExit(Collider col)

	{	
	
		if(col.tag == "Player")
		{
		animator.SetBool("IsJumping",false);
		}
}
}
