/*
 * Drives the single-player level from HeroScene, which builds the hero with its controller, two
 * cameras and fist, plus a Health wired back to them with a checkpoint at z = -5. Tests cover
 * movement and camera swaps, health loss and healing, checkpoints, jump crates and their respawn,
 * crates and barrels, darts from the gear box, hunters' patrol, chase and sleep, level devices and
 * dialogues. Breakable and Hunter use dynamic to fill same-named fields on unrelated component
 * types. Armed wires the dart launcher, and Shoot fires one dart and returns its clone.
 */
using UnityEngine;
using Xunit;

public class SingleLevelTest : HeroScene
{
	[Fact]
	public void TheHeroWalksTurnsJumpsPunchesAndSwapsCameras()
	{
		Animator anim = hero.GetComponent<Animator>();
		// Thirty frames of turning leave the hero facing +x, so a second's walk ends near x = 3, z
		// = 0.
		TurnAndWalk(0.5f);
		Assert.Equal(new[] { 3f, 0f }, new[] { hero.transform.position.x, hero.transform.position.z }, new Near());
		Assert.True(anim.GetBool("IsWalking"));
		Input.SetAxis("Vertical", 0);
		Input.Press("360_AButton");
		Host.Frame(1 / 60f);
		Input.Release("360_AButton");
		// The A button jumps and plays the jump sound. The hero is above y = 1 at 0.4 s and back
		// at 0 by 0.9 s.
		Assert.True(anim.GetBool("IsJumping") && hero.audiosaltar.isPlaying);
		Run(0.4f);
		Assert.True(hero.transform.position.y > 1);
		Run(0.5f);
		Assert.Equal(0, hero.transform.position.y);
		// Holding X for 0.2 s shows the fist and sets the attack flag, and releasing it clears
		// both.
		Input.Press("360_XButton");
		Run(0.2f);
		Assert.True(hero.punos.activeSelf && anim.GetBool("Isatacking"));
		Input.Release("360_XButton");
		Host.Frame(1 / 60f);
		Assert.False(hero.punos.activeSelf || anim.GetBool("Isatacking"));
		// Each click of the left stick swaps between the main camera and the aiming camera.
		Tap("360_LeftThumbstickButton");
		Assert.True(!hero.camaraprincipal.activeSelf && hero.camaradisparo.activeSelf);
		Tap("360_LeftThumbstickButton");
		Assert.True(hero.camaraprincipal.activeSelf && !hero.camaradisparo.activeSelf);
		AssertStepsOffALedgeFromRest(hero.transform);
		// A dead hero ignores forward input.
		hero.muerte = true;
		AssertStandsStill(hero.transform);
	}

	/// <summary>
	/// Compares floats within 0.01. GetHashCode returns 0 for every value, so hashes never separate
	/// two floats and Equals decides.
	/// </summary>
	class Near : System.Collections.Generic.IEqualityComparer<float>
	{
		public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.01f; }
		public int GetHashCode(float f) { return 0; }
	}

	[Fact]
	public void DamageCostsOneHealthEachAndThePickupHeals()
	{
		Dano_pandoo dart = Add<Dano_pandoo>("Dano");
		Dano_sierra saw = Add<Dano_sierra>("Sierra");
		Sacudida_enemiga enemy = Add<Sacudida_enemiga>("Enemigo");
		Cura_pandoo heal = Add<Cura_pandoo>("Vendaje");
		(dart.Health, saw.Health, enemy.Health, heal.Health) = (health, health, health, health);
		saw.Interruptor_plataformas = Add<Interruptor_plataformas>("Interruptor");
		saw.Interruptor_plataformas.enabled = false;
		// Expected health runs 3, then dart 2, saw 1, bandage 2, enemy 1 and fall 0.
		var hits = new (Component, string)[] { (dart, "Dardo_enemigo"), (saw, "Player"), (heal, "Player"), (enemy, "Player"), (Fall(), "Player") };
		// A dart touched with the Player tag does nothing, so health stays at 3 with the full
		// texture.
		Touch(dart, "Player");
		Host.Frame(1 / 60f);
		Assert.Equal((3, health.healthllena), (health.health, health.healthTexture.texture));
		int expected = 3;
		foreach (var (target, tag) in hits)
		{
			// Moving the hero away before each touch lets the last one, the fall, show the respawn
			// at the checkpoint's z = -5.
			hero.transform.position = new Vector3(0, 0, 50);
			Touch(target, tag);
			Host.Frame(1 / 60f);
			expected += target == heal ? 1 : -1;
			Assert.Equal(expected, health.health);
			// The texture array is indexed by health, from empty at 0 to full at 3.
			Assert.Equal(new[] { health.healthvacia, health.healthcasivacia, health.healthcasillena, health.healthllena }[expected], health.healthTexture.texture);
			// Waiting 5.1 s between hits lets every touch count on its own.
			Run(5.1f);
		}
		// The bandage is used up.
		Assert.True(heal == null);
		Assert.Equal(-5, hero.transform.position.z);
	}

	[Fact]
	public void ACheckpointIsWhereTheHeroComesBack()
	{
		Checkpoint cp = Add<Checkpoint>("Checkpoint");
		cp.transform.position = new Vector3(4, 0, 40);
		(cp.Health, cp.Muerte_caida) = (health, Fall());
		Touch(cp, "Player");
		// A touched checkpoint becomes Health's respawn point, so a later fall puts the hero at
		// its z = 40.
		Assert.Same(cp.gameObject, health.checkpoint);
		Touch(cp.Muerte_caida, "Player");
		Assert.Equal(40, hero.transform.position.z);
	}

	Score NewScore()
	{
		Score s = Add<Score>("Score");
		(s.Scoremarcador, s.Health) = (Add<GUIText>("Marcador"), health);
		return s;
	}

	[Fact]
	public void JumpCratesBounceScoreAndBreakOnTheFifth()
	{
		// The fall costs one health. The test expects health back at 3 once the fifth crate point
		// rolls the score over to 0.
		Touch(Fall(), "Player");
		Score score = NewScore();
		Rompecajassaltadoras crate = Add<Rompecajassaltadoras>("Caja_saltadora");
		Rigidbody piece = Add<Rigidbody>("Pieza", "Untagged", crate.gameObject);
		piece.isKinematic = true;
		Cajassaltadoras_norompen solid = Add<Cajassaltadoras_norompen>("Caja_fija");
		(crate.Score, crate.PlayerController, crate.protagonista) = (score, hero, hero.gameObject);
		(solid.Score, solid.PlayerController, solid.protagonista) = (score, hero, hero.gameObject);
		Host.Frame(1 / 60f);
		for (int i = 1; i <= 5; i++)
		{
			// Each bounce sets the vertical speed to jumpSpeed. The breakable crate survives four
			// bounces, and on the fifth it frees its piece and is gone.
			hero.moveDirection.y = 0;
			Touch(crate, "Saltopandastico");
			Assert.Equal(hero.jumpSpeed, hero.moveDirection.y);
			Assert.Equal(i < 5, crate != null && piece.isKinematic);
			Host.Frame(1 / 60f);
			// The score counts 1 to 4 and reads 0 after the fifth bounce.
			Assert.Equal(i % 5, score.puntos);
		}
		Assert.True(crate == null && piece == null);
		Assert.Equal(3, health.health);
		for (int i = 1; i <= 6; i++) Touch(solid, "Saltopandastico");
		Assert.Equal(4, score.puntos);
	}

	[Fact]
	public void TheJumpCratesComeBackUntilThePhaseIsPassed()
	{
		Spawn_cajas_saltadoras spawn = Add<Spawn_cajas_saltadoras>("Spawn");
		spawn.Cajas_saltadoras = Go("Cajas_saltadoras");
		Go("Caja_saltadora", "Untagged", spawn.Cajas_saltadoras).transform.localPosition = new Vector3(0, 2, 0);
		spawn.Cajas_saltadoras.transform.position = new Vector3(1, 0, 8);
		GameObject original = spawn.Cajas_saltadoras;
		// Touching the spawner replaces the crate set with a clone at the same place, its child
		// still 2 above. Each clone is cloned in turn, so the names stack (Clone).
		Touch(spawn, "Player");
		Host.Frame(1 / 60f);
		GameObject copy = GameObject.Find("Cajas_saltadoras(Clone)");
		Assert.True(original == null && copy.transform.Find("Caja_saltadora").position.y == 2 && copy.transform.position.z == 8);
		Touch(spawn, "Player");
		Host.Frame(1 / 60f);
		GameObject second = GameObject.Find("Cajas_saltadoras(Clone)(Clone)");
		Assert.True(copy == null && second.transform.Find("Caja_saltadora").position.y == 2);
		CajasSaltadoras_superadas passed = Add<CajasSaltadoras_superadas>("Fin_fase");
		passed.Spawn_cajas_saltadoras = spawn;
		// Once the phase is passed, touching the spawner no longer replaces the set.
		Touch(passed, "Player");
		Touch(spawn, "Player");
		Host.Frame(1 / 60f);
		Assert.True(second != null && GameObject.Find("Cajas_saltadoras(Clone)(Clone)(Clone)") == null);
	}

	/// <summary>
	/// The piece starts kinematic and the points start hidden, so breaking is seen as the piece
	/// turning dynamic and the points appearing.
	/// </summary>
	static T Breakable<T>(string name, out Rigidbody piece) where T : Component
	{
		dynamic crate = Add<T>(name);
		piece = Add<Rigidbody>(name + "_pieza", "Untagged", crate.gameObject);
		piece.isKinematic = true;
		crate.puntos = Go(name + "_puntos");
		crate.puntos.SetActive(false);
		return crate;
	}

	[Fact]
	public void CratesAndBarrelsBreakAndScore()
	{
		Rompecajas crate = Breakable<Rompecajas>("Caja", out Rigidbody piece);
		Rompebarril barrel = Breakable<Rompebarril>("Barril", out Rigidbody staff);
		Caja_destruida_por_barril below = Breakable<Caja_destruida_por_barril>("Caja_bajo", out Rigidbody plank);
		below.Rompebarril = barrel;
		Host.Frame(1 / 60f);
		// The crate breaks on a fist and the barrel on a dart, and both free their pieces at once.
		// The crate under the barrel frees its plank a frame later.
		Touch(crate, "Ataque");
		Touch(barrel, "Dardos");
		Assert.False(piece.isKinematic || staff.isKinematic);
		Host.Frame(1 / 60f);
		Assert.False(plank.isKinematic);
		// The barrel is gone between 0.97 and 1.07 s. Both crates are gone and their points shown
		// by about 1.57 s.
		Run(0.95f);
		Assert.True(barrel != null && !crate.puntos.activeSelf);
		Run(0.1f);
		Assert.True(barrel == null);
		Run(0.5f);
		Assert.True(crate == null && below == null && crate.puntos.activeSelf && below.puntos.activeSelf);

		BambooScore bamboos = Add<BambooScore>("BambooScore");
		bamboos.BambooScoremarcador = Add<GUIText>("Marcador");
		Barril_amigo friendly = Add<Barril_amigo>("Barril_amigo");
		friendly.BambooScore = bamboos;
		// The friendly barrel adds 5 bamboos and is destroyed. A negative count is shown as 0
		// after two frames.
		Touch(friendly, "Player");
		Host.Frame(1 / 60f);
		Assert.True(friendly == null && bamboos.BambooScoremarcador.text == "5");
		bamboos.bamboos = -2;
		Run(2 / 60f);
		Assert.Equal("0", bamboos.BambooScoremarcador.text);
	}

	/// <summary>
	/// Gives the gear box a dart launcher with an inactive dart template. When open is true, it
	/// punches the box open and switches to the aiming camera.
	/// </summary>
	Disparar Armed(bool open = true)
	{
		Cajaequipo box = Add<Cajaequipo>("Caja_equipo");
		box.anim = box.gameObject.AddComponent<Animator>();
		box.Disparar = Add<Disparar>("Disparar");
		(box.Disparar.personaje, box.Disparar.camaradisparo, box.Disparar.prefab) = (hero.gameObject, hero.camaradisparo, Go("Dardo", "Dardos"));
		box.Disparar.prefab.AddComponent<Rigidbody>();
		box.Disparar.prefab.AddComponent<Alcance_disparo>();
		box.Disparar.prefab.SetActive(false);
		if (open) { Touch(box, "Ataque"); Tap("360_LeftThumbstickButton"); }
		return box.Disparar;
	}

	/// <summary>
	/// Clicks once and returns the dart clone, or null when no dart was thrown.
	/// </summary>
	static GameObject Shoot()
	{
		Tap("Mouse0");
		return GameObject.Find("Dardo(Clone)");
	}

	[Fact]
	public void TheGearBoxUnlocksDartsThrownWithTheAimingCamera()
	{
		// A closed box gives no dart even while aiming, and an open box gives none from the main
		// camera.
		Disparar gun = Armed(false);
		Tap("360_LeftThumbstickButton");
		Assert.Null(Shoot());
		Tap("360_LeftThumbstickButton");
		Touch(GameObject.Find("Caja_equipo").transform, "Ataque");
		Assert.True(gun.equipodisponible && GameObject.Find("Caja_equipo").GetComponent<Animator>().GetBool("abrir"));
		Assert.Null(Shoot());
		Tap("360_LeftThumbstickButton");
		// With the hero turned 90°, the dart is expected at z ≈ 10, moving along +x faster than
		// 19.
		hero.transform.Rotate(0, 90, 0);
		Input.mousePosition = new Vector3(400, 300, 0);
		GameObject dart = Shoot();
		Assert.Equal(10, dart.transform.position.z, 3);
		Assert.True(dart.GetComponent<Rigidbody>().velocity.x > 19);
	}

	[Fact]
	public void ADartIsGoneFourSecondsAfterItIsThrownOrWhenItHits()
	{
		Armed();
		GameObject dart = Shoot();
		// A thrown dart lasts between 3.9 and 4.1 s, and a collision removes it on the next frame.
		Run(3.9f);
		Assert.True(dart != null);
		Run(0.2f);
		Assert.True(dart == null);
		dart = Shoot();
		dart.SendMessage("OnCollisionEnter", null);
		Host.Frame(1 / 60f);
		Assert.True(dart == null);
	}

	[Fact]
	public void DartsRevealCratesAndMovePlatforms()
	{
		Activa_cajas_ocultas hidden = Add<Activa_cajas_ocultas>("Diana");
		hidden.Cajas = Go("Cajas_ocultas");
		hidden.Cajas.SetActive(false);
		Activar_plataformas_hasta_caja_grande turn = Add<Activar_plataformas_hasta_caja_grande>("Diana2");
		turn.animator = Add<Animator>("Plataformas");
		Subir_plataforma lift = Add<Subir_plataforma>("Diana3");
		lift.plataforma00 = Add<Animator>("Plataforma00").gameObject;
		Host.Frame(1 / 60f);
		// Each target answers a dart: the hidden crates appear, the platforms turn (Giro) and the
		// platform rises (Subir).
		foreach (Component target in new Component[] { hidden, turn, lift, Add<destruyebarril>("Barril") }) Touch(target, "Dardos");
		Assert.True(hidden.Cajas.activeSelf && turn.animator.GetBool("Giro") && lift.plataforma00.GetComponent<Animator>().GetBool("Subir"));
	}

	/// <summary>
	/// Places the destination at z = 20, the hero at z = 30, the exit at z = 10, and two patrol
	/// points at x = 0 and x = 10.
	/// </summary>
	T Hunter<T>() where T : MonoBehaviour
	{
		dynamic c = Add<T>("Cazador");
		c.agent = c.gameObject.AddComponent<NavMeshAgent>();
		c.anim = c.gameObject.AddComponent<Animator>();
		(c.Destino, c.jugador, c.salida) = (Go("Destino"), hero.gameObject, Go("Salida"));
		c.Destino.transform.position = new Vector3(0, 0, 20);
		c.bala = Go("Bala");
		c.bala.AddComponent<Rigidbody>();
		c.bala.SetActive(false);
		c.points = new[] { Go("P0").transform, Go("P1").transform };
		c.points[1].position = new Vector3(10, 0, 0);
		hero.transform.position = new Vector3(0, 0, 30);
		c.salida.transform.position = new Vector3(0, 0, 10);
		return c;
	}

	[Fact]
	public void HuntersPatrolChaseShootAndGiveUp()
	{
		Cambio_comportamiento_cazador c = Hunter<Cambio_comportamiento_cazador>();
		// Standing 0.4 from the first point counts as reaching it, so the agent heads for x = 10.
		// Standing 0.4 from the second sends it back to x = 0.
		c.transform.position = new Vector3(0, 0, 0.4f);
		Host.Frame(1 / 60f);
		Assert.Equal(10, c.agent.destination.x);
		c.transform.position = new Vector3(9.6f, 0, 0);
		Host.Frame(1 / 60f);
		Assert.Equal(0, c.agent.destination.x);
		// After a player touch the hunter fires on the 71st frame and not before. It heads for the
		// destination at z = 20, with a bullet moving along +z faster than 19.
		Touch(c, "Player");
		Run(70 / 60f);
		Assert.Null(GameObject.Find("Bala(Clone)"));
		Host.Frame(1 / 60f);
		Assert.Equal(20, c.agent.destination.z);
		Assert.True(GameObject.Find("Bala(Clone)").GetComponent<Rigidbody>().velocity.z > 19);
		// A touch from an untagged collider returns it to patrol (state 0) between 1.8 and 1.9 s
		// later.
		Touch(c, "Untagged");
		Run(1.8f);
		Assert.Equal(1, c.comportamientocazador);
		Run(0.1f);
		Assert.Equal(0, c.comportamientocazador);

		Cazador_reposo_a_disparar r = Hunter<Cazador_reposo_a_disparar>();
		r.Posicion_original = Go("Posicion_original");
		r.Posicion_original.transform.position = new Vector3(-3, 0, 0);
		Hitbox_dardos_fallido missed = Add<Hitbox_dardos_fallido>("Hitbox_fallo");
		missed.Cazador_reposo_a_disparar = r;
		// A missed dart sends the resting hunter to its post at x = -3. After 12 s, a second miss
		// makes it chase and shoot within 71 frames.
		Touch(missed, "Dardos");
		Host.Frame(1 / 60f);
		Assert.Equal((0, -3f), (r.comportamientocazador, r.agent.destination.x));
		Run(12);
		Touch(missed, "Dardos");
		Run(71 / 60f);
		Assert.Equal((1, 20f), (r.comportamientocazador, r.agent.destination.z));
		Assert.True(r.anim.GetBool("Walk") && GameObject.Find("Bala(Clone)") != null);
		// With the dart count reset, it is back in state 0 heading for x = -3 within 3 s, still
		// walking. It stops walking within another 10.1 s.
		Touch(r, "Untagged");
		missed.contadordardo = 0;
		Run(3);
		Assert.Equal((0, -3f, true), (r.comportamientocazador, r.agent.destination.x, r.anim.GetBool("Walk")));
		Run(10.1f);
		Assert.False(r.anim.GetBool("Walk"));
	}

	[Fact]
	public void DartsPutHuntersToSleepAndFiveSleepersOpenTheWay()
	{
		Cazadores_dormidos all = Add<Cazadores_dormidos>("Cazadores");
		(all.Vendaje, all.Piedra) = (Go("Vendaje"), Go("Piedra"));
		all.Vendaje.SetActive(false);
		all.Piedra.SetActive(false);
		var hitboxes = new Hitbox_dardo_certero[5];
		for (int i = 0; i < 5; i++)
		{
			hitboxes[i] = Add<Hitbox_dardo_certero>("Hitbox" + i);
			(hitboxes[i].enemigo, hitboxes[i].campo_de_vision) = (Add<Animator>("Cazador" + i).gameObject, Go("Vision" + i));
		}
		(all.cazador1, all.cazador2, all.cazador3, all.cazador4, all.cazador5) = (hitboxes[0], hitboxes[1], hitboxes[2], hitboxes[3], hitboxes[4]);
		Host.Frame(1 / 60f);
		// Each dart puts one hunter to sleep and removes its vision object. The bandage and stone
		// appear only on the frame after the fifth hunter sleeps.
		for (int i = 0; i < 5; i++)
		{
			Assert.False(all.Vendaje.activeSelf || all.Piedra.activeSelf);
			GameObject vision = hitboxes[i].campo_de_vision;
			Touch(hitboxes[i], "Dardos");
			Host.Frame(1 / 60f);
			Assert.True(hitboxes[i].estoydormido && hitboxes[i].animator.GetBool("Isstartingtosleep") && vision == null);
		}
		Host.Frame(1 / 60f);
		Assert.True(all.Vendaje.activeSelf && all.Piedra.activeSelf);
		Sacudida_cazadores shake = Add<Sacudida_cazadores>("Sacudida");
		shake.animcazador = hitboxes[0].animator;
		// A Cazador touch shakes the first hunter's animator.
		Touch(shake, "Cazador");
		Assert.True(shake.animcazador.GetBool("sacudida"));
	}

	[Fact]
	public void LevelDevicesAnswerTheHero()
	{
		Activa_montacargas lift = Add<Activa_montacargas>("Montacargas");
		lift.plataforma = Add<Animator>("Plataforma").gameObject;
		Detectar_peso_cajaGigante weight = Add<Detectar_peso_cajaGigante>("Peso");
		weight.caja = Add<Animator>("Caja_gigante").gameObject;
		Interruptor_plataformas sw = Add<Interruptor_plataformas>("Interruptor");
		(sw.sierra1, sw.sierra2, sw.sierra3) = (Add<Animator>("s1").gameObject, Add<Animator>("s2").gameObject, Add<Animator>("s3").gameObject);
		Dano_sierra saw = Add<Dano_sierra>("Sierra");
		(saw.Health, saw.Interruptor_plataformas) = (health, sw);
		CamerafollowP cam = Add<CamerafollowP>("Camara_sigue");
		cam.target = hero.gameObject;
		cam.transform.position = new Vector3(2, 3, 0);
		hero.transform.position = new Vector3(5, 0, 10);
		Host.Frame(1 / 60f);
		// The lift and the giant crate answer the player, and the switch answers a fist and starts
		// the saws. With the switch on, the saw leaves health at 3.
		Touch(lift, "Player");
		Touch(weight, "Player");
		Touch(sw, "Ataque");
		Touch(saw, "Player");
		Assert.True(lift.plataforma.GetComponent<Animator>().GetBool("Subir") && weight.animator.GetBool("Isfalling"));
		Assert.True(sw.interruptoractivado && sw.sierra3.GetComponent<Animator>().GetBool("Girar"));
		Assert.Equal(3, health.health);
		// The camera keeps its x and y and moves to z = 17, which is 7 past the hero's z = 10.
		Assert.Equal(new[] { 2f, 3f, 17f }, new[] { cam.transform.position.x, cam.transform.position.y, cam.transform.position.z });
	}

	[Fact]
	public void DialoguesShowAndPassWithEnter()
	{
		Dialogo d = Add<Dialogo>("Dialogo");
		(d.dialogo01, d.dialogo02) = (Go("Dialogo01"), Go("Dialogo02"));
		d.dialogo01.SetActive(false);
		d.dialogo02.SetActive(false);
		// The dialogue runs twice to show it can play again.
		for (int i = 0; i < 2; i++)
		{
			Touch(d, "Player");
			Assert.True(d.dialogo01.activeSelf);
			Tap("Return");
			Assert.True(!d.dialogo01.activeSelf && d.dialogo02.activeSelf);
			// A Return right after the page turn leaves the second page up, and one 0.1 s later
			// closes it.
			Tap("Return");
			Assert.True(d.dialogo02.activeSelf);
			Run(0.1f);
			Tap("Return");
			Assert.False(d.dialogo02.activeSelf);
		}
	}
}
