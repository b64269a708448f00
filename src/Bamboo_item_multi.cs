/*
 * Pickup that destroys its own GameObject as soon as an object tagged Player enters its trigger.
 */
using UnityEngine;

public class Bamboo_item_multi : MonoBehaviour 
{
	public Puntuacion Puntuacion;
	public Duplicador Duplicador;
	public GameObject DuplicadorObjeto;
    public AudioSource audiobamboo;

	public void update()
	{

	}

    public void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
            // Destroy takes effect at the end of the frame.
            Destroy(gameObject);
		}
	}
}
