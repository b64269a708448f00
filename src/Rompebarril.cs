/*
 * Breakable barrel: Start collects every child Rigidbody, a Dardos collider makes them
 * non-kinematic so the pieces fall under physics, and Update then schedules destruction one second
 * later.
 */
using UnityEngine;

public class Rompebarril : MonoBehaviour {
public Component[] barril;
public bool destruida = false;
public GameObject puntos;
public Component[] caja01;
public Component[] caja02;
public Component[] caja03;
public Component[] caja04;
public Component[] caja05;

// Use this for initialization
	
    public void Start()
    {
        // All six arrays receive the same search result, so each holds the same Rigidbodies.
        barril = gameObject.GetComponentsInChildren<Rigidbody>();

        caja01 = gameObject.GetComponentsInChildren<Rigidbody>();
        caja02 = gameObject.GetComponentsInChildren<Rigidbody>();
        caja03 = gameObject.GetComponentsInChildren<Rigidbody>();
        caja04 = gameObject.GetComponentsInChildren<Rigidbody>();
        caja05 = gameObject.GetComponentsInChildren<Rigidbody>();
    }
	
    public void OnTriggerEnter (Collider col)
    {
        if(col.tag == "Dardos")
        {
            // Walking caja01 alone reaches every child Rigidbody, since it holds the full set.
            foreach(Rigidbody r in caja01)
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
        // Runs on every frame after the hit, scheduling another 1-second Destroy each time; the
        // first to expire removes the object.
        Destroy(gameObject, 1);
        }
    }
}
