using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The start: does the engine's part for the network level. It builds the scene, spawns the
/// local player (netId 75), runs frames at 60 per second with scripted input and prints what a
/// player would see, each value read from the scripts and the HUD.
/// </summary>
public static class Program
{
	static void Run(int frames) { for (int i = 0; i < frames; i++) Host.Frame(1 / 60f); }

	static GUIText Hud(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<GUIText>(); }

	public static void Main()
	{
		NetworkServer.firstNetId = 75;
		NetworkLevel.BuildLevel();
		GameObject player = NetworkLevel.BuildPlayer();
		NetworkServer.Spawn(player);
		NetworkServer.SetLocalPlayer(player);
		Run(1);
		System.Console.WriteLine("Jugador: " + player.GetComponent<Gameplayer>()._id);
		System.Console.WriteLine("Etiqueta: " + GameObject.Find("NumerodeJugador").GetComponent<GUIText>().text);

		Input.SetAxis("Vertical", 1);
		Run(60);
		Input.SetAxis("Vertical", 0);
		Run(1);
		System.Console.WriteLine("Posicion tras andar: " + player.transform.position);

		Input.Press("360_AButton");
		Run(1);
		Input.Release("360_AButton");
		Run(10);
		System.Console.WriteLine("Altura del salto: " + player.transform.position.y.ToString("F2"));
		Run(60);

		for (int i = 0; i < 2; i++)
			player.SendMessage("OnTriggerEnter", new GameObject("Bamboo_item") { tag = "ItemPuntos" }.AddComponent<BoxCollider>());
		System.Console.WriteLine("Puntuacion: " + Hud("Puntuacion1").text);

		Input.Press(KeyCode.F);
		Run(1);
		Input.Release(KeyCode.F);
		Run(1);
		System.Console.WriteLine("Trampas restantes: " + Hud("Trampasrestantes").text);
		System.Console.WriteLine("Trampa en el servidor: " + NetworkServer.spawned[NetworkServer.spawned.Count - 1].name);
	}
}
