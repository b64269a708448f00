/*
 * Shows a HUD icon for each power-up the player touches and hides it when that icon's own timer
 * runs out: 10 seconds for Impulsor, 20 for Duplicador and Escudo. OnTriggerEnter sets the
 * matching flag and enables the icon. Update finds the three icons by scene name every frame, adds
 * frame time to each active timer, and clears the flag, icon and timer together once the limit is
 * reached.
 */
using UnityEngine;
using UnityEngine.Networking;

public class ItemsGUI : NetworkBehaviour {
	
	public bool Impulsor_activado;
	public bool Duplicador_activado;
	public bool Escudo_activado;
	public float contadoriman;
	public float contadorduplica;
	public float contadordefensa;
	public GUITexture impulsorGUI;
	public GUITexture DuplicadorGUI;
	public GUITexture EscudoGUI;

	void OnTriggerEnter (Collider col){
		

		if(col.tag == "Impulsor"){
			// Touching the same pickup again while its flag is set does not restart its timer,
			// because the count carries on from its current value.
			Impulsor_activado = true;
			impulsorGUI.enabled = true;
		}else if(col.tag == "Duplicador"){
			Duplicador_activado = true;
			DuplicadorGUI.enabled = true;
		}else if(col.tag == "Escudo"){
			Escudo_activado=true;
			EscudoGUI.enabled = true;
		}
	}
		
	
	// Update is called once per frame
	void Update () {

		// These lookups run every frame, so the three fields always end up pointing at the scene
		// objects with these names, whatever the Inspector held.
		impulsorGUI = GameObject.Find ("ImpulsorGUI").GetComponent<GUITexture> ();
		DuplicadorGUI = GameObject.Find ("DuplicadorGUI").GetComponent<GUITexture> ();
		EscudoGUI = GameObject.Find ("EscudoGUI").GetComponent<GUITexture> ();
		if(Impulsor_activado){
			contadoriman = contadoriman + Time.deltaTime;
			// At 60 frames a second each frame adds about 0.0167, so the icon hides after roughly
			// 600 frames.
			if(contadoriman >= 10){
				Impulsor_activado =false;
				impulsorGUI.enabled = false;
				contadoriman = 0;
			}
		}
		if(Duplicador_activado){
			contadorduplica = contadorduplica + Time.deltaTime; 
			if(contadorduplica >= 20){
				Duplicador_activado =false;
				DuplicadorGUI.enabled = false;
				contadorduplica = 0;
			}
		}
		// Each icon's timer runs on its own, whatever the other power-ups are doing.
		if(Escudo_activado){
			contadordefensa = contadordefensa + Time.deltaTime; 
			if(contadordefensa >= 20){
				Escudo_activado =false;
				EscudoGUI.enabled = false;
				contadordefensa = 0;
			}
		}

	}
}
