using UnityEngine;

public class Caja_destruida_por_barril : MonoBehaviour {
/*Este código es responsable de generar un efecto caida a las cajas al impactar un barril sobre ella,
 * soltando sus piezas, y pasados 1.5 segundos con Time.deltaTime activa los puntos
 * y se auto-destruye.
 */
public Component[] caja;
public bool destruida;
public GameObject puntos;
public float tiempo;
public Rompebarril Rompebarril;
	
void Start()
{
	// Collects every child Rigidbody, so the pieces must be child bodies.
	caja = this.gameObject.GetComponentsInChildren<Rigidbody>();
	
}
	void Update()
	{
			if(Rompebarril.destruida)

	{
			
	foreach(Rigidbody r in caja)
	{
		// Turning off kinematic lets physics scatter the pieces.
		r.isKinematic = false;
	}
		
		
		
		// Counts only while destruida is true; at 60 fps about 90 frames reach 1.5 s.
		tiempo += Time.deltaTime;
		
		if(tiempo >= 1.5f)
		{
			puntos.SetActive(true);
			Destroy(this.gameObject);
		}
	}
	}
}
