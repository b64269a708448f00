/*
 * Creates in code the objects the network level's scripts look up. HUD texts are tagged, icons and
 * sounds are found by name, and there is a spawn point and three inactive trap templates. It also
 * builds one player whose Gameplayer and PlayerControllerMulti are wired to its child objects and
 * to those traps. BuildLevel has to run before BuildPlayer, because BuildPlayer copies the static
 * trap fields into Gameplayer; in the other order those references would be null.
 */
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Does in code what the network level's scene holds, as the engine would load it: the HUD, the
/// icons, the sounds, the spawn point and the trap prefabs (BuildLevel), and one player with the
/// fields its inspector fills (BuildPlayer).
/// </summary>
public static class NetworkLevel
{
	/// <summary>
	/// Filled by BuildLevel and read by BuildPlayer; each holds an inactive trap template that the
	/// player's Gameplayer keeps a reference to.
	/// </summary>
	public static GameObject damageto12, damageto13, damageto23;

	public static void BuildLevel()
	{
		// These texts get a tag equal to their name so that GameObject.FindGameObjectWithTag can
		// reach them.
		foreach (string tag in new[] { "Puntuacion1", "Puntuacion2", "Puntuacion3", "Trampasrestantes" })
			new GameObject(tag) { tag = tag }.AddComponent<GUIText>();
		// This label is left untagged, so it can only be looked up by its name.
		new GameObject("NumerodeJugador").AddComponent<GUIText>();
		// The icons start hidden, with their GUITexture disabled.
		foreach (string icon in new[] { "ImpulsorGUI", "DuplicadorGUI", "EscudoGUI", "Victoriaj1", "Victoriaj2", "Victoriaj3" })
			new GameObject(icon).AddComponent<GUITexture>().enabled = false;
		foreach (string sound in new[] { "Saltar_Pandoo", "Andar_Pandoo", "Ataque_Pandoo", "Herido", "Item", "Bamboo", "Victoria" })
			new GameObject(sound).AddComponent<AudioSource>();
		new GameObject("spawnpos") { tag = "spawnpos" }.transform.position = new Vector3(0, 0, -10);
		damageto12 = Trap("damageto12");
		damageto13 = Trap("damageto13");
		damageto23 = Trap("damageto23");
	}

	/// <summary>
	/// The trap is deactivated so that it stays in the scene as a template; the host's Instantiate
	/// copies it and sets the copy active.
	/// </summary>
	static GameObject Trap(string name)
	{
		var trap = new GameObject(name);
		trap.AddComponent<BoxCollider>();
		trap.AddComponent<NetworkIdentity>();
		trap.SetActive(false);
		return trap;
	}

	public static GameObject BuildPlayer()
	{
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<NetworkIdentity>();
		player.AddComponent<CharacterController>();
		player.AddComponent<Animator>();
		Gameplayer gameplayer = player.AddComponent<Gameplayer>();
		PlayerControllerMulti controller = player.AddComponent<PlayerControllerMulti>();
		// The controller is left disabled, as are the camera and listener below; nothing in this
		// method enables them.
		controller.enabled = false;
		controller.speed = 5;
		player.AddComponent<PuntuacionPandoo>().colordefault = new Material(Shader.Find("Standard"));
		player.AddComponent<ItemsGUI>().enabled = false;
		player.AddComponent<Item_audio>().enabled = false;
		player.AddComponent<Numerojugador>();
		player.AddComponent<MetaFinal>();

		Child("Group1", player).AddComponent<MeshRenderer>();
		GameObject camera = Child("Camera", player);
		// The camera sits 3 units above and 6 behind the player, in the player's local space.
		camera.transform.localPosition = new Vector3(0, 3, -6);
		gameplayer.cameraPlayer = camera.AddComponent<Camera>();
		gameplayer.cameraPlayer.enabled = false;
		gameplayer.AudioList = camera.AddComponent<AudioListener>();
		gameplayer.AudioList.enabled = false;
		controller.camaraprincipal = camera;
		gameplayer.MiSalida_Trampas = Child("Salida_Trampas", player);
		// Trap exit point, 1.5 units behind the player.
		gameplayer.MiSalida_Trampas.transform.localPosition = new Vector3(0, 0, -1.5f);
		gameplayer.MiTrampa12 = damageto12;
		gameplayer.MiTrampa13 = damageto13;
		gameplayer.MiTrampa23 = damageto23;
		gameplayer.PlayerControllerScript = controller;
		gameplayer.numerojugador1 = Child("Numero1", player);
		gameplayer.numerojugador2 = Child("Numero2", player);
		gameplayer.numerojugador3 = Child("Numero3", player);
		// All three player-number markers start hidden.
		gameplayer.numerojugador1.SetActive(false);
		gameplayer.numerojugador2.SetActive(false);
		gameplayer.numerojugador3.SetActive(false);
		return player;
	}

	static GameObject Child(string name, GameObject parent)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
