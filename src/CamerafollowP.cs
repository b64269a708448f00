using UnityEngine;

public class CamerafollowP : MonoBehaviour {
/*Código que hace que la camara siga al personaje en todo momento
 * su trackeo con los parametros de target y su posicion en transform
 * cuando el personaje se mueve en el eje z
 */
public GameObject target;
	void Update () {
		
		float posNoZ = transform.position.z;
        Vector3 posNoZ1 = transform.position;
		
		  // Only z follows the target, kept at target z plus 7; x and y stay fixed.
		  posNoZ = target.transform.position.z+7;
            posNoZ1.z =  posNoZ;

            transform.position = posNoZ1;
		
		
	}
	
	
}
