using UnityEngine;

/// <summary>
/// comportamientocazador is 0 while patrolling and 1 while chasing and shooting.
/// </summary>
public class Cambio_comportamiento_cazador : MonoBehaviour {
/*Este codigo hace que el cazador siga su ruta por los puntos del mapa mientras no descubre al jugador.
 * Cuando el jugador entra en su col trigger, el cazador va a su destino y le dispara su proyectil;
 * si pasados 3 segundos el jugador ya no esta, vuelve a su ruta.
 */
public Transform[] points;
public int destPoint;
public NavMeshAgent agent;
public GameObject Destino;
public int comportamientocazador;
public bool parardeserdescubierto;
public float contadortiempo;
public GameObject pistola;
public GameObject jugador;
public GameObject bala;
public GameObject salida;
public int recargadisparo;
public Animator anim;
public float contadorvolverareposo;

void Start ()
{
	GotoNextPoint();
}

/// <summary>
/// Does nothing without points; otherwise targets the current point and advances the index.
/// </summary>
void GotoNextPoint()
{
	if (points.Length == 0)
		return;
		agent.destination = points[destPoint].position;
		
		
		// Wraps around; with 3 points the index cycles 0, 1, 2, 0.
		destPoint = (destPoint + 1) % points.Length;
}
	void Update ()
	{
		anim.SetBool("Walk", true);
		// Patrol moves on once the agent is within 0.5 units of its target.
		if(agent.remainingDistance < 0.5f && comportamientocazador == 0)
		GotoNextPoint();

		if(comportamientocazador == 1)
		{

		agent.destination = Destino.transform.position;
		salida.transform.LookAt(jugador.transform);
			disparoenemigo();
		contadortiempo += Time.deltaTime;
			// Every 3 s, if something other than the player entered the trigger last, patrol
			// resumes; otherwise the timer restarts.
			if(contadortiempo >= 3)
		{
			if(parardeserdescubierto)
			comportamientotrastiempo();
			else
			contadortiempo = 0;
			
		
		}
		}
		}

	void comportamientotrastiempo()
	{
		comportamientocazador = 0;
	}


	 void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
		
		comportamientocazador = 1;
		parardeserdescubierto =false;
			
        }

        else
		parardeserdescubierto = true;
        }
		


	void disparoenemigo()
	{
		// Fires on every 71st call, as the counter climbs to 70 and resets, about 1.2 s apart at
		// 60 fps.
		if(recargadisparo == 70)
		{
		anim.SetBool("Disparo", true);
   		GameObject go = Instantiate(bala, salida.transform.position, Quaternion.identity) as GameObject;
		// Pushes along the muzzle's forward axis, which was just turned toward the player.
		go.GetComponent<Rigidbody>().AddForce(salida.transform.forward*1000);
		recargadisparo = 0;
		
		}
		else
		{
		
		recargadisparo++;
		anim.SetBool("Disparo", false);
		}
		}
}
