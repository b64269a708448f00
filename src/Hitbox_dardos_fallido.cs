/*
 * Counts darts that land on this trigger; once exactly two have hit, Update sets the hunter's
 * comportamientocazador to 1.
 */
using UnityEngine;

public class Hitbox_dardos_fallido : MonoBehaviour {
    public int contadordardo;
    public Cazador_reposo_a_disparar Cazador_reposo_a_disparar;
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Dardos")
        {
            contadordardo ++;
        }
    }

    public void Update()
    {
        // An equality test: a third dart moves the count past 2 and Update stops setting the
        // value.
        if(contadordardo == 2)
        {

        Cazador_reposo_a_disparar.comportamientocazador = 1;
        }
    }
}
