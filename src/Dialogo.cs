using UnityEngine;

public class Dialogo : MonoBehaviour {
/*Este codigo muestra los dialogos cuando entra el personaje
 * y permite pasarlos con la tecla Enter
 */
public GameObject dialogo01;
public GameObject dialogo02;
public bool dialogo01skip;
public float esperalectura;

	 void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
		
		dialogo01.SetActive(true);
			
        }
		}
	void Update()
	{
		
		// GetKey accepts a held Enter, while the second dialogue needs a fresh press.
		if(dialogo01.activeSelf && Input.GetKey(KeyCode.Return))
		{
			dialogo01.SetActive(false);
			dialogo01skip = true;
		}
		// dialogo02 is activated again every frame while dialogo01skip stays true.
		if(dialogo01skip)
			{
				dialogo02.SetActive(true);
			}
			if(dialogo02.activeSelf)
			{
				// The reading wait counts the time dialogo02 has been shown, from 0 each time.
				esperalectura += Time.deltaTime;
				if(esperalectura > 0.15f && Input.GetKeyDown(KeyCode.Return))
				{
					// Clearing the flag first keeps dialogo02 from being shown again on the next
					// frame.
					dialogo01skip = false;
					esperalectura = 0;
					dialogo02.SetActive(false);
			}
			}
			
	}
}
