using UnityEngine;

public class Cura_pandoo : MonoBehaviour {

public GameObject jugador;
public Health Health;
	
    public void OnTriggerEnter (Collider col)
    {
        if (col.tag == "Player")
        {
        // The negative damage heals one point, then the pickup destroys itself.
        Health.PierdeVida(-1);
        Destroy(gameObject);
        }
    }
}
