/*
 * Ends the match for a player who enters the finish trigger with at least 400 points. Start caches
 * three victory banners and the victory sound by scene name. OnTriggerEnter uses this object's
 * Gameplayer id to choose both the banner and the score field it checks on PuntuacionPandoo. It
 * then sets victoriaconseguida, and Update counts 5 seconds of frame time before loading
 * "MenuMulti".
 */
using UnityEngine;
using UnityEngine.Networking;

public class MetaFinal : NetworkBehaviour 
{

	public GUITexture Victoriapj1;
	public GUITexture Victoriapj2;
	public GUITexture Victoriapj3;
	public AudioSource audiovictoria;
	public bool victoriaconseguida;
	public float contadorvictoria;

	void Start(){
		
		Victoriapj1 = GameObject.Find ("Victoriaj1").GetComponent<GUITexture>();
		Victoriapj2 = GameObject.Find ("Victoriaj2").GetComponent<GUITexture>();
		Victoriapj3 = GameObject.Find ("Victoriaj3").GetComponent<GUITexture>();
		audiovictoria = GameObject.Find ("Victoria").GetComponent<AudioSource> ();


	}

	void OnTriggerEnter(Collider col)
	{
		if(col.name == "MetaFinal") 
		{
			// Each id is checked only against its own field. For example, "Player76" with
			// puntuacionj2 = 390 does not win, even if puntuacionj1 on the same component is 500.
			if(GetComponent<Gameplayer>()._id == "Player75" ) 
			{
				if(GetComponent<PuntuacionPandoo>().puntuacionj1>= 400){
			
					Victoriapj1.enabled = true;
					audiovictoria.Play();
					// Entering the finish again after winning replays the sound, but the 5-second
					// count keeps running and is not reset.
					victoriaconseguida =true;


				}

			}
			if(GetComponent<Gameplayer>()._id == "Player76" ) 
			{
				if(GetComponent<PuntuacionPandoo>().puntuacionj2>= 400){

					Victoriapj2.enabled = true;
					audiovictoria.Play();
					victoriaconseguida =true;

				}
				
			}
			if(GetComponent<Gameplayer>()._id == "Player77" ) 
			{
				if(GetComponent<PuntuacionPandoo>().puntuacionj3>= 400){
					
					Victoriapj3.enabled = true;
					audiovictoria.Play();
					victoriaconseguida =true;

				}
				
			}


		}
	}

	void Update(){
		if (victoriaconseguida ==true) {
			contadorvictoria = contadorvictoria + Time.deltaTime;
			if (contadorvictoria >= 5) {
				Application.LoadLevel ("MenuMulti");
			}

		}

	}

}
