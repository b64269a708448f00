/*
 * Exercises the single-match scripts through the Scene helpers: the player and its clock, the
 * end-of-match result text, point losses and the shield, trap dropping, item pickups and respawns,
 * and menu scene loading with the volume slider. Match wires a player to its fist, camera, clock,
 * message and three score boards before the player tests act. The other tests build only the
 * components they need.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTest : Scene
{
	/// <summary>
	/// Fills every field the player reads, then runs ceil(2 - 0.001) = 2 frames so the components
	/// have started before any input is driven.
	/// </summary>
	static Player Match()
	{
		Player p = Add<Player>("Jugador", "Player");
		p.gameObject.AddComponent<CharacterController>();
		p.gameObject.AddComponent<Animator>();
		p.punos = Go("punos", "Ataque", p.gameObject);
		p.punos.SetActive(false);
		p.camaraprincipal = Go("Camara");
		p.Contador_juego = Add<Contador_juego>("Reloj");
		p.Contador_juego.TiempoCuenta = Add<GUIText>("Tiempo");
		p.mensaje = Add<GUIText>("Mensaje");
		// Three score boards are tagged Puntuacion, each with its own text, and named 1 to 3 in
		// creation order.
		for (int i = 1; i <= 3; i++) Add<Puntuacion>("Puntuacion" + i, "Puntuacion").Scoremarcador = Add<GUIText>("Marcador" + i);
		Run(2 / 60f);
		return p;
	}

	[Fact]
	public void TheClockShowsMinutesAndSeconds()
	{
		Contador_juego clock = Add<Contador_juego>("Reloj");
		clock.TiempoCuenta = Add<GUIText>("Tiempo");
		// 125.7 s is 2 minutes and 5.7 seconds, and the expected text shows whole seconds with no
		// leading zero.
		Run(125.7f);
		Assert.Equal("2:5", clock.TiempoCuenta.text);
	}

	[Fact]
	public void ThePlayerMovesJumpsPunchesAndTurnsTheCameraUntilTenMinutes()
	{
		Player p = Match();
		Animator anim = p.GetComponent<Animator>();
		// Turning for 30 frames and then walking for a second is expected to leave the player at x
		// = 3.
		TurnAndWalk(0.5f);
		Assert.Equal(3, p.transform.position.x, 2);
		Assert.True(anim.GetBool("IsWalking"));
		Input.SetAxis("Vertical", 0);
		Input.Press("Jump");
		Host.Frame(1 / 60f);
		Input.Release("Jump");
		Run(0.3f);
		// One frame of the jump press is enough, and 0.3 s later the player is above y = 1.
		Assert.True(anim.GetBool("IsJumping") && p.transform.position.y > 1);
		Input.Press(KeyCode.B);
		Host.Frame(1 / 60f);
		Assert.True(p.punos.activeSelf && anim.GetBool("Isatacking"));
		Input.Release(KeyCode.B);
		Host.Frame(1 / 60f);
		Assert.False(p.punos.activeSelf || anim.GetBool("Isatacking"));
		Tap("Q");
		// Q turns the camera so its forward vector has x = 0.5, and W must bring it back to 0.
		Assert.Equal(0.5f, p.camaraprincipal.transform.forward.x, 4);
		Tap("W");
		Assert.Equal(0, p.camaraprincipal.transform.forward.x, 4);
		AssertStepsOffALedgeFromRest(p.transform);
		// At 600 on the clock the match is over and forward input no longer moves the player.
		p.Contador_juego.contador = 600;
		Host.Frame(1 / 60f);
		AssertStandsStill(p.transform);
	}

	[Fact]
	public void TheResultNamesTheWinnersOfEveryOutcome()
	{
		Player p = Match();
		// The test treats this array's order as boards 1, 2 and 3, to match the messages below.
		Puntuacion[] scores = GameObject.FindGameObjectsWithTag("Puntuacion").Select(g => g.GetComponent<Puntuacion>()).ToArray();
		// No result is written while the clock is below 600.
		Assert.Null(p.mensaje.text);
		p.Contador_juego.contador = 600;
		Host.Frame(1 / 60f);
		// A single highest score names that player, two tied at the top name both, and all three
		// equal give the draw message. A tie below the top, as in (10, 10, 20), still names the
		// single winner.
		foreach (var (a, b, c, message) in new[] {
			(10, 20, 30, "El jugador 3 ha ganado."), (20, 10, 30, "El jugador 3 ha ganado."), (10, 10, 20, "El jugador 3 ha ganado."),
			(20, 10, 10, "El jugador 1 ha ganado."), (10, 20, 10, "El jugador 2 ha ganado."), (20, 20, 10, "Los jugadores 1 y 2 han ganado."),
			(10, 20, 20, "Los jugadores 2 y 3 han ganado."), (20, 10, 20, "Los jugadores 1 y 3 han ganado."), (15, 15, 15, "Los jugadores han empatado.") })
		{
			(scores[0].puntos, scores[1].puntos, scores[2].puntos) = (a, b, c);
			// Clearing the text first proves that the following frame writes each case's message
			// again.
			p.mensaje.text = "";
			Host.Frame(1 / 60f);
			Assert.Equal(message, p.mensaje.text);
		}
	}

	[Fact]
	public void PointsAreLostToHitsTrapsAndFallsButNotUnderTheShield()
	{
		Puntuacion s = Add<Puntuacion>("Puntuacion1", "Puntuacion");
		s.Scoremarcador = Add<GUIText>("Marcador");
		s.puntos = 100;
		Golpear_puntos hit = Add<Golpear_puntos>("Jugador1", "Player");
		hit.Score = s;
		Escudo shield = Add<Escudo>("Escudo");
		shield.Golpear_puntos = hit;
		Trampa trap = Add<Trampa>("Trampa");
		trap.Puntuacion = s;
		Caida_respawn fall = Add<Caida_respawn>("Caida");
		(fall.Puntuacion, fall.jugador, fall.checkpoint) = (s, hit.gameObject, Go("Checkpoint"));
		fall.checkpoint.transform.position = new Vector3(0, 0, 9);
		Host.Frame(1 / 60f);
		Assert.False(s.quedanmenospuntos);
		// There are five hurts: an attack and a trap on the hit script, two trap touches and one
		// fall. Together they take 100 down to 10, and the fall also moves the player to the
		// checkpoint at z = 9.
		foreach (var (target, tag) in new (Component, string)[] { (hit, "Ataque"), (hit, "Trampa"), (trap, "Player"), (trap, "Player"), (fall, "Player") })
			Touch(target, tag);
		Host.Frame(1 / 60f);
		Assert.Equal(("10", true, 9f), (s.Scoremarcador.text, s.quedanmenospuntos, hit.transform.position.z));
		// While shielded, an attack leaves the score at 10 for 9.9 s. Once the shield time has
		// passed, the next attack counts.
		Touch(shield, "Player");
		Touch(hit, "Ataque");
		Run(9.9f);
		Assert.Equal(10, s.puntos);
		Run(0.2f);
		Touch(hit, "Ataque");
		Host.Frame(1 / 60f);
		// For one frame the text shows -10 while the points are already 0. The next frame
		// refreshes the text to 0.
		Assert.Equal(("-10", 0), (s.Scoremarcador.text, s.puntos));
		Host.Frame(1 / 60f);
		Assert.Equal("0", s.Scoremarcador.text);
	}

	[Fact]
	public void FDropsUpToThreeTraps()
	{
		Colocar_trampas traps = Add<Colocar_trampas>("Jugador");
		(traps.trampa, traps.colocatrampa) = (Go("Trampa", "Trampa"), Go("Marca"));
		traps.trampa.SetActive(false);
		traps.colocatrampa.transform.position = new Vector3(1, 0, 2);
		// The fourth press drops nothing, and every dropped trap sits at the marker's z = 2.
		for (int i = 0; i < 4; i++) Tap("F");
		GameObject[] dropped = GameObject.FindGameObjectsWithTag("Trampa");
		Assert.Equal(3, dropped.Length);
		Assert.All(dropped, t => Assert.Equal(2, t.transform.position.z));
	}

	[Fact]
	public void ItemsComeBackDoubleAndVanish()
	{
		Generador_aleatorio_items gen = Add<Generador_aleatorio_items>("Generador");
		// The generator sits at z = 4, where the returning item is expected.
		gen.transform.position = new Vector3(4, 0, 4);
		string[] kinds = { "Impulsor", "Duplicador", "Escudo" };
		(gen.impulsor, gen.duplicador, gen.escudo) = (Go(kinds[0], kinds[0]), Go(kinds[1], kinds[1]), Go(kinds[2], kinds[2]));
		// The item templates start inactive, and none is expected to be found by tag until an item
		// comes back.
		foreach (string k in kinds) GameObject.Find(k).SetActive(false);
		Add<AudioSource>("Item");
		Iman_puntos magnet = Add<Iman_puntos>("Iman");
		GameObject mesh = Go("Imanmesh", "Untagged", magnet.gameObject);
		Duplicador doubler = Add<Duplicador>("Duplicador_item");
		Component[] vanish = { Add<Duplicador_destruir>("D"), Add<Escudo_destruir>("E"), magnet };
		Bamboo_item_multi bamboo = Add<Bamboo_item_multi>("Bamboo");
		Host.Frame(1 / 60f);
		// Every pickup is touched in the same frame, so the times below all count from here.
		foreach (Component target in vanish.Concat(new Component[] { gen, doubler, bamboo })) Touch(target, "Player");
		Host.Frame(1 / 60f);
		Assert.True(bamboo == null && doubler.multiplicador == 2 && !mesh.activeSelf && GameObject.Find("Item").GetComponent<AudioSource>().isPlaying);
		// After the touch frame, 4.9 s (294 frames) shows nothing back. Another 0.2 s brings one
		// item back at the generator.
		Run(4.9f);
		Assert.Empty(kinds.SelectMany(GameObject.FindGameObjectsWithTag));
		Run(0.2f);
		Assert.Equal(4, kinds.SelectMany(GameObject.FindGameObjectsWithTag).Single().transform.position.z);
		// The doubler holds 2 until about 14.9 s after the touch and is back to 1 by 15.1 s.
		Run(9.8f);
		Assert.Equal(2, doubler.multiplicador);
		Run(0.2f);
		Assert.Equal(1, doubler.multiplicador);
		// The vanishing items are still there at 19.9 s and gone by 20.1 s.
		Run(4.8f);
		Assert.All(vanish, v => Assert.True(v != null));
		Run(0.2f);
		Assert.All(vanish, v => Assert.True(v == null));
	}

	[Fact]
	public void MenuButtonsLoadScenesAndTheVolumeFollowsTheSliderAcrossThem()
	{
		Slider slider = Add<Slider>("Slider");
		slider.value = 0.25f;
		// Audio and Volumen are expected to survive the scene change, and the first slider is not.
		Component[] kept = { Add<Audio>("Audio"), Add<Volumen>("Volumen") };
		Host.Frame(1 / 60f);
		Assert.Equal(0.25f, AudioListener.volume);
		slider.value = 0.75f;
		// After the next frame the Opciones scene is loaded, and the volume has followed the
		// slider to 0.75.
		Add<Opciones>("Boton").Comenzar_partida();
		Host.Frame(1 / 60f);
		Assert.Equal(("Opciones", 0.75f), (Application.loadedLevelName, AudioListener.volume));
		Assert.True(slider == null && kept.All(k => k != null));
		// A slider added in the new scene takes over the volume.
		Add<Slider>("Slider").value = 0.5f;
		Host.Frame(1 / 60f);
		Assert.Equal(0.5f, AudioListener.volume);
		// Cargar_escena loads whatever level it is given, while Controles goes back to Opciones.
		Add<Cargar_escena>("Boton").Also(b => b.level = "Nivel1").Comenzar_partida();
		Host.Frame(1 / 60f);
		Assert.Equal("Nivel1", Application.loadedLevelName);
		Add<Controles>("Boton").Comenzar_partida();
		Host.Frame(1 / 60f);
		Assert.Equal("Opciones", Application.loadedLevelName);
	}
}
