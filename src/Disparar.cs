/*
 * Once equipodisponible is set and camaradisparo is active, each left click spawns prefab at the
 * cursor's world point, distance units from the main camera.
 */
using UnityEngine;

public class Disparar : MonoBehaviour {
public float distance = 10.0f;

public GameObject prefab;
public GameObject personaje;
public bool equipodisponible;
public GameObject camaradisparo;
void Update () {
	if(equipodisponible)
	if(camaradisparo.activeSelf)
	{
		if(Input.GetMouseButtonDown(0))
		{

			Vector3 temp = new Vector3(Input.mousePosition.x,Input.mousePosition.y,distance);

			temp = Camera.main.ScreenToWorldPoint(temp);
			GameObject goTemp = (GameObject)Instantiate(prefab,temp,Quaternion.identity);
			goTemp.transform.LookAt(temp);
			Debug.Log(temp);
			// The push follows the character's facing, not the cursor.
			goTemp.GetComponent<Rigidbody>().AddForce(personaje.transform.forward*1000f);



		}
	}
}
}
