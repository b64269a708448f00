using UnityEngine;

public class CamerafollowP : MonoBehaviour {
/*Código que hace que la camara siga al personaje en todo momento
 * su trackeo con los parametros de target y su posicion en transform
 * cuando el personaje se mueve en el eje z
 */
public GameObject target;
	void Update () {
		
        Vector3 posicion = transform.position;
		
		  // Only z follows the target, kept at target z plus 7; x and y stay fixed.
            posicion.z = target.transform.position.z+7;

            transform.position = posicion;
		
		
	}
	
	
}
