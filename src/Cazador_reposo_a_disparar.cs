using UnityEngine;

public class Cazador_reposo_a_disparar : MonoBehaviour {
/*Este codigo hace que el cazador permanezca en su posicion original mientras no descubre al jugador.
 * Cuando el jugador entra en su col trigger, el cazador va a su destino y le dispara su proyectil;
 * si pasados 3 segundos el jugador ya no esta, vuelve a su posicion original y deja de andar.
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
public GameObject Posicion_original;
public int recargadisparo;
public Animator anim;
public float contadorvolverareposo;


	/// <summary>
	/// Mode 1 chases and shoots; any other value sends the agent back to Posicion_original.
	/// </summary>
	void Update ()
	{
		if(comportamientocazador == 1)
		{
		agent.destination = Destino.transform.position;
		anim.SetBool("Walk", true);
		contadorvolverareposo = 0;
		salida.transform.LookAt(jugador.transform);
			disparoenemigo();
		contadortiempo += Time.deltaTime;
			// Every 3 s, if something other than the player entered the trigger last, the hunter
			// gives up; otherwise the timer restarts.
			if(contadortiempo >= 3)
		{
			if(parardeserdescubierto)
			comportamientotrastiempo();
			else
			contadortiempo = 0;
			
		
		}
		}
		
		else
		{
		
		agent.destination = Posicion_original.transform.position;
		// Counts the time since the chase ended and stops the walk animation 10 s after it.
		contadorvolverareposo += Time.deltaTime;
		if(contadorvolverareposo >= 10)
		vuelveareposo();
		
		}
		}

	void comportamientotrastiempo()
	{
		comportamientocazador = 0;
	}
	void vuelveareposo()
	{
			anim.SetBool("Walk", false);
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
