/*
 * Dardos-tagged objects entering this trigger set animator bool Giro.
 */
using UnityEngine; 

public class Activar_plataformas_hasta_caja_grande: MonoBehaviour
{
	public Animator animator;
	
	void OnTriggerEnter(Collider col)
	{
	if(col.tag == "Dardos")
		{
		animator.SetBool("Giro",true);
		}
	

}
}
