/*
 * Steps through six instruction panels, one per press of the A gamepad button or the A key.
 */
using UnityEngine;

public class Instrucciones : MonoBehaviour {

	public int contadorpulsados;

	public GameObject ins1;
	public GameObject ins2;
	public GameObject ins3;
	public GameObject ins4;
	public GameObject ins5;
	public GameObject ins6;

	// Use this for initialization
	void Start () {
		contadorpulsados = 1;
	}
	
	// Update is called once per frame
	void Update () {

		// The else-if chain moves only one panel per press; once ins6 is showing, or if none of
		// ins1 to ins5 is active, the press does nothing.
		if (Input.GetButtonDown ("360_AButton") || Input.GetKeyDown (KeyCode.A)) {
			if (ins1.activeSelf) {
				ins1.SetActive (false);
				ins2.SetActive (true);
			}else if (ins2.activeSelf) {
				ins2.SetActive (false);
				ins3.SetActive (true);
			}else if (ins3.activeSelf) {
				ins3.SetActive (false);
				ins4.SetActive (true);
			}else if (ins4.activeSelf) {
				ins4.SetActive (false);
				ins5.SetActive (true);
			}else if (ins5.activeSelf) {		
				ins5.SetActive (false);			
				ins6.SetActive (true);			
			}
		}
	}
}
