/*
 * Breakable box: an Ataque hit hands every child Rigidbody to physics, and 1.5 seconds later
 * Update shows the puntos object and destroys the box.
 */
using UnityEngine;

public class Rompecajas : MonoBehaviour {
public Component[] caja;
public bool destruida = false;
public GameObject puntos;
public float tiempo;

// Use this for initialization
	
    public void Start()
    {
        // GetComponentsInChildren also includes this object's own Rigidbody.
        caja = gameObject.GetComponentsInChildren<Rigidbody>();
    }
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Ataque")
        {
            foreach(Rigidbody r in caja)
            {
            r.isKinematic = false;
            }
            destruida = true;
        }
    }

    public void Update()
    {
        if(destruida)
        {
            tiempo = tiempo + Time.deltaTime;
            if(tiempo >= 1.5f)
            {
            // If puntos were a child of the box, it would be destroyed with it.
            puntos.SetActive(true);
            Destroy(gameObject);
            }
        }
    }
}
