/*
 * Enemy hit zone that costs the player one life through Health while contadorvisibilidad is under
 * 5.
 */
using UnityEngine;

public class Sacudida_enemiga : MonoBehaviour {
public Animator animator;
public float contadorvisibilidad = 0;
public GameObject Personaje;
public Health Health;
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Player" && contadorvisibilidad < 5)
        {
        Health.PierdeVida(1);
        }
    }
}
