/*
 * Enables the punch BoxCollider only after B has been held for over 0.3 seconds and disables it on
 * release, so a short tap never enables it.
 */
using UnityEngine;
using UnityEngine.Networking;

public class punetazoencaja : NetworkBehaviour
{
	public float contadoranimpuno;
	public GameObject punos;
	void Start (){
		
		punos.GetComponent<BoxCollider> ().enabled = false;
		
	}
	
	
	void Update ()
	{
		
		
		if (Input.GetKey(KeyCode.B))
		{
			contadoranimpuno = contadoranimpuno + Time.deltaTime;
			if (contadoranimpuno > 0.3f)
			{
				punos.GetComponent<BoxCollider> ().enabled = true;
				contadoranimpuno=0;

			}
		}else if(Input.GetKeyUp(KeyCode.B))
		{
			punos.GetComponent<BoxCollider> ().enabled = false;
			contadoranimpuno=0;
		}
		
		
		
		
	}
	
	

}
