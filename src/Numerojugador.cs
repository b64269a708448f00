using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Writes this player's number on the HUD label, picking it from the player id.
/// </summary>
public class Numerojugador : NetworkBehaviour {

	public GUIText numerojugador;
	public Gameplayer Gameplayerscript;

	void Start()
	{
		Gameplayerscript = GetComponent<Gameplayer>();
	}

	void Update(){
		// Every player's copy runs this, but only the local player's writes the shared label.
		if(!isLocalPlayer){
			return;
		}

		numerojugador = GameObject.Find ("NumerodeJugador").GetComponent<GUIText> ();

		// An id other than these three leaves the label showing its last text.
		if (Gameplayerscript._id == "Player75") {
			numerojugador.text = "Jugador 1";
		}
		else if (Gameplayerscript._id == "Player76") {
			numerojugador.text = "Jugador 2";
		}
		else if (Gameplayerscript._id == "Player77") {
			numerojugador.text = "Jugador 3";
		}
	}




}
