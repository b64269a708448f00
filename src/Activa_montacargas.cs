using UnityEngine; 

public class Activa_montacargas: MonoBehaviour {
/*Este codigo es responsable de activar el montacargas(cubo en T), al entrar el personaje en el cubo que hace de limite de colision,
 * por lo que llamara a la animacion SUBIR que estará codificado en el animator con la clip animacion asignada
 */

	public GameObject plataforma;
	Animator animator;
		void Start()
	{
		// plataforma must carry an Animator; it is fetched once here.
		animator = plataforma.GetComponent<Animator>();
	}
	void OnTriggerEnter(Collider col)

	{	
	
		if(col.tag == "Player")
		{
		// Subir is never reset in this script, so the lift rises only once.
		animator.SetBool("Subir",true);
		}
}
}
