using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// One per player. The local copy handles camera and input, and the server spawns the traps.
/// </summary>
public class Gameplayer : NetworkBehaviour {

	//----------------- posiciones y puntuacion del personaje(SERVIDOR) -----------------//
	public int puntos;			
	public int numero_prefab;
	//-----------------------------------------------------------------------------------//


	//--------------------- Manipulacion desde cada pc-(!LOCAL!)------------------------//
	
	public AudioListener AudioList;
	public Camera cameraPlayer;
	//----------------------------------------------------------------------------------//

	//-------------------- variables para acceder desde el servidor --------------------//
	[HideInInspector]
	public string _id;					//ID de cada jugador.
	[HideInInspector]
	public string mensaje;				//Recibe cada jugador en formato string.
	//---------------------------------------------------------------------//


	public GameObject MiTrampa12;           //Trampa de apariencia 1
	public GameObject MiTrampa13;           //Trampa de apariencia 2
	public GameObject MiTrampa23;           //Trampa de apariencia 3
	public GameObject MiSalida_Trampas;    //Posicion de salida de la trampa

	public GameObject MiNueva_Trampa;       //Forma de la trampa 
	public int contadortrampas = 7;         //Cantidad de trampas 
	public GameObject contadortrampasobject; //Contador de cada jugador de forma personal.

	/// <summary>
	/// Runs on the server when the owning client calls it. Only the three ids below choose a trap
	/// prefab; any other id drops none.
	/// </summary>
	[Command]								//Por comandos de Unet,sirve para que los usuarios puedan disparar.
	public void Cmd_Shoot(Vector3 Salida_Trampas)
	{
		//-----------------Instaciar la trampa dependiendo del id del usuario ---------------------//
		if (_id=="Player75") {
			MiNueva_Trampa = (GameObject)Instantiate (MiTrampa23, Salida_Trampas, Quaternion.identity);			
		} else if (_id == "Player76") {
			MiNueva_Trampa = (GameObject)Instantiate (MiTrampa13, Salida_Trampas, Quaternion.identity);
		} else if (_id == "Player77") {
			MiNueva_Trampa = (GameObject)Instantiate (MiTrampa12, Salida_Trampas, Quaternion.identity);
		} else {
			return;
		}		
		//------------------------------------------------------------------------------------//

		//---------------------- Instaciar en el servidor sin necesidad de destruir ----------//
		NetworkServer.Spawn (MiNueva_Trampa);	
		//-------------------------------------------------------------------------------------//
	}

	//-----------------Inicializar las variables----------------//
	void Start () {			
		// The id comes from the network id, so netId 75 gives "Player75" and the appearance
		// depends on the ids the session hands out.
		_id = "Player" + GetComponent<NetworkIdentity> ().netId;
		// Reset to 7 here, replacing any value set in the inspector.
		contadortrampas = 7;

		if (_id == "Player75") {
			numerojugador1.SetActive (true);
		} else if (_id == "Player76") {
			numerojugador2.SetActive (true);
		} else if (_id == "Player77") {
			numerojugador3.SetActive (true);
		}
	}	

	//----------------Sirve para que cuando inicie la escena solo se pueda manipular los componentes propios.
	public override void OnStartLocalPlayer ()
	{
		base.OnStartLocalPlayer ();
		if(isLocalPlayer)
		{
			// Only the owning client turns these on. Other players' copies keep them as set on the
			// prefab.
			cameraPlayer.enabled = true;
			AudioList.enabled = true;
			GetComponent <PlayerControllerMulti> ().enabled=true;
			GetComponent <ItemsGUI> ().enabled=true;
			GetComponent <Item_audio> ().enabled=true;
			}
	}

	//----------------- Actualizacion-- siempre corre en cada cliente------------------------------//
	void Update () {
		// Update runs on every copy of the player, but only the owner reads input.
		if(!isLocalPlayer){
			return;
		}			
		
		// Traps can only be dropped while grounded.
		if(PlayerControllerScript.estoyentierra){
			if (Input.GetButtonDown("360_YButton")||Input.GetKeyDown (KeyCode.F)) {										//Leer las pulsaciones					
				// The count lives only on this client, and the server command never checks it.
				if(contadortrampas>0){																					//si las trampas son mayores a 0	
					Cmd_Shoot (MiSalida_Trampas.transform.position);
					// Looks up the shared HUD text by tag on every drop. After the first trap it
					// shows "x6".
					contadortrampasobject = GameObject.FindGameObjectWithTag("Trampasrestantes");				
					contadortrampas--;											//Restarse las trampas
					contadortrampasobject.GetComponent<GUIText>().text = "x" + contadortrampas;	//Editarlo en pantalla.
				}
			}
		}
	}
//--------------------------------------------------------------------------------------------//
//--------------------------------------------------------------------------------------------//
	
	public PlayerControllerMulti PlayerControllerScript;
	
	public GameObject miItem;
	public GameObject Nuevo_item;
	public Vector3 item_spawnpos;
	public GameObject Iman;
	public GameObject Duplicador;
	public GameObject Escudo;
	public GameObject numerojugador1;
	public GameObject numerojugador2;
	public GameObject numerojugador3;
}
