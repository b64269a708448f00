/*
 * Checks for a Dardos collider on trigger entry but takes no action on a match.
 */
using UnityEngine;

public class destruyebarril : MonoBehaviour {
	
    public void OnTriggerEnter(Collider col)
    {
    	if(col.tag == "Dardos")
    	{
    	}


    }
}
