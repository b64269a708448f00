/*
 * Tracks scores, pickups and damage for the player object it is attached to. Each instance keeps
 * its own puntuacionj1 to j3, and the Gameplayer id decides which field changes and which scene
 * label displays it. OnTriggerEnter applies pickups, hazards and trap damage at once.
 * OnTriggerStay holds the player in traps through PlayerControllerMulti.sufretrampa, and it
 * records punch hits in heridotrasdano, which Update turns into a 50-point loss on the next frame.
 * Update also refreshes references, clamps negative scores to zero, and runs the 20-second doubler
 * and shield timers and the 5-second hurt flicker.
 */
using UnityEngine;
using UnityEngine.Networking;

public class PuntuacionPandoo : NetworkBehaviour{
	/// <summary>
	/// Base value of a points pickup, multiplied by duplicador; it is also the amount lost to saws
	/// and CaidaMuerte. Start sets it back to 5.
	/// </summary>
	public int puntos = 5;
	/// <summary>
	/// Equals 1 normally and 2 while the doubler runs, so a pickup then adds 5 * 2 = 10.
	/// </summary>
	public int duplicador;
	public float contadorduplica;
	public bool duplicador_activado;
	public float contadordefensa;
	public GameObject Score1;
	public GameObject Score2;
	public GameObject Score3;
	public int puntuacionj1;
	public int puntuacionj2;
	public int puntuacionj3;
	public Gameplayer Gameplayerscript;
	public PlayerControllerMulti MultiController;
	public GameObject spawnpos;
	public bool escudo_activado;
	public float transparencia;
	/// <summary>
	/// herido drives the transparency flicker. atacado blocks further saw, fall and punch damage
	/// until the hurt period clears both flags.
	/// </summary>
	public bool herido;
	public Color color;
	public Material colordefault;
	public AudioSource audioitem;
	public AudioSource audioherido;
	/// <summary>
	/// 0 means no punch hit is pending; 1, 2 or 3 selects which score loses 50 on the next Update.
	/// </summary>
	public int heridotrasdano;
	public bool atacado;
	public float contadordanado;
	public GameObject [] arraydepandas;

	

	void Start (){
		
		atacado = false;
		heridotrasdano = 0;
		puntos = 5;
		duplicador = 1;
		transparencia = 1;
		// A copy of the Group1 mesh colour, whose alpha Update lowers during the flicker.
		color = transform.Find ("Group1").GetComponent<Renderer> ().material.color;

		audioherido = GameObject.Find ("Herido").GetComponent<AudioSource> ();
		audioitem = GameObject.Find ("Item").GetComponent<AudioSource> ();
		
		arraydepandas = GameObject.FindGameObjectsWithTag ("Player");

		
	}

	
	void Update (){

		// The trigger handlers read Gameplayerscript, MultiController, spawnpos and the score
		// labels from these per-frame lookups.
		Gameplayerscript = GetComponent<Gameplayer> ();
		MultiController = GetComponent<PlayerControllerMulti> ();
		spawnpos = GameObject.FindGameObjectWithTag ("spawnpos");
		Score1 = GameObject.FindGameObjectWithTag ("Puntuacion1");
		Score2 = GameObject.FindGameObjectWithTag ("Puntuacion2");
		Score3  = GameObject.FindGameObjectWithTag ("Puntuacion3");

		// A score that drops below zero is reset on the next frame. For example, 20 minus a
		// 30-point trap gives -10, which becomes 0 and is shown as 0.
		if (puntuacionj1 < 0) {
			puntuacionj1 = 0;
			Score1.GetComponent<GUIText> ().text = 0 + "";
		}
		if (puntuacionj2 < 0) {
			puntuacionj2 = 0;
			Score2.GetComponent<GUIText> ().text = 0 + "";
		}
		if (puntuacionj3 < 0) {
			puntuacionj3 = 0;
			Score3.GetComponent<GUIText> ().text = 0 + "";
		}

		if (duplicador_activado) {
			
			contadorduplica = contadorduplica + Time.deltaTime;
			// After 20 seconds of frame time the multiplier returns to 1. Picking up another
			// doubler in the meantime sets it to 2 again without resetting this count.
			if (contadorduplica >= 20) {
				duplicador_activado = false;
				duplicador = 1;
				contadorduplica = 0;
			}
		}
		
		if (escudo_activado) {
			contadordefensa = contadordefensa + Time.deltaTime;
			// Same 20-second limit for the shield; another Escudo pickup does not extend it.
			if (contadordefensa >= 20) {
				escudo_activado = false;
				contadordefensa = 0;
			}
		}
		//hacer transparente al jugador cuando herido
		if (herido == true) {
			// Alpha drops by 0.1 per frame, not per second, and jumps back to 1 at 0, so the mesh
			// fades over about ten frames and then repeats.
			color.a -= 0.1f;
			transform.Find ("Group1").GetComponent<Renderer> ().material.color = color;
			transform.Find ("Group1").GetComponent<Renderer> ().material.shader = Shader.Find ("Transparent/Diffuse");
			if (color.a <= 0) {
				color.a = 1;
			}
			contadordanado = contadordanado + Time.deltaTime;
			// After 5 seconds both herido and atacado clear, so damage that atacado blocked can
			// land again.
			if (contadordanado >= 5) {
				herido=false;
				atacado = false;
				contadordanado =0;
			}
		} else {
			// Outside the hurt state the colordefault material is reassigned every frame, which
			// replaces the transparent shader set above.
			transform.Find ("Group1").GetComponent<Renderer>().material = colordefault;

		}

		// The pending hit is cleared right after the deduction, so one recorded punch costs 50
		// only once.
		if (heridotrasdano == 1) {
			puntuacionj1 = puntuacionj1 - 50;
			Score1.GetComponent<GUIText> ().text = puntuacionj1 + ""; 
			audioherido.Play ();
			herido = true;
			heridotrasdano = 0;
		} else if (heridotrasdano == 2) {
			puntuacionj2 = puntuacionj2 - 50;
			Score2.GetComponent<GUIText> ().text = puntuacionj2 + "";
			audioherido.Play ();
			herido = true;
			heridotrasdano = 0;
		} else if (heridotrasdano == 3) {
			puntuacionj3 = puntuacionj3 - 50;
			Score3.GetComponent<GUIText> ().text = puntuacionj3 + "";
			audioherido.Play ();
			herido = true;
			heridotrasdano = 0;
		}


		
	}
	
	void OnTriggerEnter (Collider other){
		
		if(other.tag == "ItemPuntos"){
			
			if (Gameplayerscript._id == "Player75") {
				// With duplicador at 2, a puntuacionj1 of 100 becomes 110.
				puntuacionj1 = puntuacionj1 + (puntos * duplicador);
				Score1.GetComponent<GUIText> ().text = puntuacionj1 + "";
				

			}
			if (Gameplayerscript._id == "Player76") {
				puntuacionj2 = puntuacionj2 + (puntos * duplicador);
				Score2.GetComponent<GUIText> ().text = puntuacionj2 + "";

			}
			if (Gameplayerscript._id == "Player77") {
				puntuacionj3 = puntuacionj3 + (puntos * duplicador);
				Score3.GetComponent<GUIText> ().text = puntuacionj3 + "";

			}
			
		} else if (other.tag == "Sierra") {
			// Saws and falls do nothing while the shield is up or while atacado is still set from
			// an earlier hit.
			if (!escudo_activado && !atacado) {

				if (Gameplayerscript._id == "Player75") {
					puntuacionj1 = puntuacionj1 - puntos;
					Score1.GetComponent<GUIText> ().text = puntuacionj1 + "";
					audioherido.Play ();
					herido = true;
					atacado = true;
				}
				if (Gameplayerscript._id == "Player76") {
					puntuacionj2 = puntuacionj2 - puntos;
					Score2.GetComponent<GUIText> ().text = puntuacionj2 + "";
					audioherido.Play ();
					herido = true;
					atacado = true;
				}
				if (Gameplayerscript._id == "Player77") {
					puntuacionj3 = puntuacionj3 - puntos;
					Score3.GetComponent<GUIText> ().text = puntuacionj3 + "";
					audioherido.Play ();
					herido = true;
					atacado = true;
				}

			}
			
		} else if (other.name == "damageto12(Clone)") {
			// Each damageto name deducts 30 from only two of the three ids; this one hits Player75
			// and Player76. Unlike saws, atacado is not checked here.
			if (!escudo_activado) {

				if (Gameplayerscript._id == "Player75") {
					puntuacionj1 = puntuacionj1 - 30;
					Score1.GetComponent<GUIText> ().text = puntuacionj1 + "";
					audioherido.Play ();
					herido = true;
				}
				if (Gameplayerscript._id == "Player76") {
					puntuacionj2 = puntuacionj2 - 30;
					Score2.GetComponent<GUIText> ().text = puntuacionj2 + "";
					audioherido.Play ();
					herido = true;
				}
				if (Gameplayerscript._id == "Player77") {

				}
			}
			
		} else if (other.name == "damageto13(Clone)") {
			// This name hits Player75 and Player77.
			if (!escudo_activado) {
				
				if (Gameplayerscript._id == "Player75") {
					puntuacionj1 = puntuacionj1 - 30;
					Score1.GetComponent<GUIText> ().text = puntuacionj1 + "";
					audioherido.Play ();
					herido = true;
				}
				if (Gameplayerscript._id == "Player76") {

				}
				if (Gameplayerscript._id == "Player77") {
					puntuacionj3 = puntuacionj3 - 30;
					Score3.GetComponent<GUIText> ().text = puntuacionj3 + "";
					audioherido.Play ();
					herido = true;
				}
			}
		} else if (other.name == "damageto23(Clone)") {
			// This name hits Player76 and Player77.
			if (!escudo_activado) {
				
				if (Gameplayerscript._id == "Player75") {

				}
				if (Gameplayerscript._id == "Player76") {
					puntuacionj2 = puntuacionj2 - 30;
					Score2.GetComponent<GUIText> ().text = puntuacionj2 + "";
					audioherido.Play ();
					herido = true;
				}
				if (Gameplayerscript._id == "Player77") {
					puntuacionj3 = puntuacionj3 - 30;
					Score3.GetComponent<GUIText> ().text = puntuacionj3 + "";
					audioherido.Play ();
					herido = true;
				}
			}
		}  else if (other.tag == "CaidaMuerte") {
			if (!escudo_activado && !atacado) {

				if (Gameplayerscript._id == "Player75") {
					puntuacionj1 = puntuacionj1 - puntos;
					Score1.GetComponent<GUIText> ().text = puntuacionj1 + "";
					audioherido.Play ();
					herido = true;
					atacado = true;
				}
				if (Gameplayerscript._id == "Player76") {
					puntuacionj2 = puntuacionj2 - puntos;
					Score2.GetComponent<GUIText> ().text = puntuacionj2 + "";
					audioherido.Play ();
					herido = true;
					atacado = true;
				}
				if (Gameplayerscript._id == "Player77") {
					puntuacionj3 = puntuacionj3 - puntos;
					Score3.GetComponent<GUIText> ().text = puntuacionj3 + "";
					audioherido.Play ();
					herido = true;
					atacado = true;
				}

			}

		}else if (other.tag == "Muerte") {
			// Moves the player to the spawnpos object found in Update, with no change to the
			// score.
			transform.position = spawnpos.transform.position;
		}else if(other.tag == "Duplicador"){
			// The pickup's mesh and collider are switched off rather than destroyed, so it cannot
			// be collected twice.
			duplicador = 2;
			duplicador_activado = true;
			other.transform.Find("Duplicadormesh").gameObject.SetActive(false);
			other.GetComponent<Collider>().enabled= false;
		}else if(other.tag == "Escudo"){
			escudo_activado=true;
			other.transform.Find("Escudomesh").gameObject.SetActive(false);
			other.GetComponent<Collider>().enabled= false;
		}else if(other.tag == "Impulsor"){
			// An Impulsor has no score effect here; the pickup is only hidden and disabled.
			other.transform.Find("Impulsormesh").gameObject.SetActive(false);
			other.GetComponent<Collider>().enabled= false;
		}


	}

	void OnTriggerStay(Collider another)
	{

		// This runs on every physics step of contact. Each step inside a trap sets sufretrampa
		// again and schedules another salirdetrampa call 5 seconds later.
		if (!escudo_activado) {
			if (another.name == "damageto12(Clone)") {
				if (Gameplayerscript._id == "Player75") {
					MultiController.sufretrampa = true;
					Invoke ("salirdetrampa",5f);
					herido = true;
				}
				if (Gameplayerscript._id == "Player76") {
					MultiController.sufretrampa = true;
					Invoke ("salirdetrampa",5f);
					herido = true;
				}
				if (Gameplayerscript._id == "Player77") {
				}
			} else if (another.name == "damageto13(Clone)") {
				if (Gameplayerscript._id == "Player75") {
					MultiController.sufretrampa = true;
					Invoke ("salirdetrampa",5f);
					herido = true;
				}
				if (Gameplayerscript._id == "Player76") {
				}
				if (Gameplayerscript._id == "Player77") {
					MultiController.sufretrampa = true;
					Invoke ("salirdetrampa",5f);
					herido = true;
				}
			} else if (another.name == "damageto23(Clone)") {
				if (Gameplayerscript._id == "Player75") {
				}
				if (Gameplayerscript._id == "Player76") {
					MultiController.sufretrampa = true;
					Invoke ("salirdetrampa",5f);
					herido = true;
				}
				if (Gameplayerscript._id == "Player77") {
					MultiController.sufretrampa = true;
					Invoke ("salirdetrampa",5f);
					herido = true;
				}
			}else if(another.tag == "Ataque" && atacado == false && escudo_activado == false){
				if(another.transform.parent.GetComponent<Animator>().GetBool("Isatacking") == true)
				{
					if (Gameplayerscript._id == "Player75") {
						heridotrasdano = 1;
						atacado = true;
					}
					if (Gameplayerscript._id == "Player76") {
						heridotrasdano = 2;
						atacado = true;
					}
					if (Gameplayerscript._id == "Player77") {
						heridotrasdano = 3;
						atacado = true;
					}
				}
			}
		}

	}

	/// <summary>
	/// Called by name through Invoke from OnTriggerStay, so renaming it breaks those calls.
	/// </summary>
	void salirdetrampa(){
		MultiController.sufretrampa = false;
		
	}

	/// <summary>
	/// Ends the shield and the hurt state at once and restores full alpha for the flicker colour.
	/// </summary>
	void curado(){
		escudo_activado = false;
		herido = false;
		atacado =false;
		color.a =1;
	
	}
}
