using UnityEngine;

/// <summary>
/// Resets the bouncing crates while the phase is not yet passed.
/// </summary>
public class Spawn_cajas_saltadoras : MonoBehaviour {
	public GameObject Cajas_saltadoras;
    public bool fasesuperada;
	
    public void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player" && fasesuperada == false)
        {
        // The copy is made from the same reference right after the destroy call; the engine
        // carries out the destroy at the end of the frame, so the source still exists when it is
        // copied. The copy is kept, so the next entry resets it in turn.
        Destroy(Cajas_saltadoras.gameObject);
        Cajas_saltadoras = (GameObject)Instantiate(Cajas_saltadoras, Cajas_saltadoras.transform.position, Quaternion.identity);
        }
    }
}
