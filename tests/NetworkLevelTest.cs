/*
 * Drives the networked level built by Level, which spawns players from a chosen net id and makes
 * the first one local. It checks per-player setup, trap drops, panda movement, boost pads, pickups
 * and their sounds, HUD icons and scores, trap damage, the goal, instruction pages, saw switches,
 * breakable crates and the punch collider. Most tests send trigger messages straight to a player
 * using Pickup, Fist or cloned trap colliders, then read the HUD by tag or the scoring component.
 * Time advances with Run, so each duration is checked just before and just after its expected end.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public class NetworkLevelTest : NetworkScene
{
	[Fact]
	public void APlayerJoinsWithItsIdMarkerLabelAndOwnControls()
	{
		// Ids 75, 76 and 77 become players 1 to 3. The id names the player, shows one of the three
		// number markers and sets the label to Jugador id - 74.
		for (uint id = 75; id <= 77; id++)
		{
			Gameplayer g = Level(id)[0].GetComponent<Gameplayer>();
			Assert.Equal("Player" + id, g._id);
			Assert.Equal(new[] { id == 75, id == 76, id == 77 }, new[] { g.numerojugador1.activeSelf, g.numerojugador2.activeSelf, g.numerojugador3.activeSelf });
			Assert.Equal("Jugador " + (id - 74), GameObject.Find("NumerodeJugador").GetComponent<GUIText>().text);
		}
		// With two players only the first is local. It keeps its camera, listener and input
		// scripts, and the label still reads Jugador 1.
		GameObject[] p = Level(75, 2);
		Assert.Equal("Jugador 1", GameObject.Find("NumerodeJugador").GetComponent<GUIText>().text);
		foreach (int i in new[] { 0, 1 })
		{
			Gameplayer g = p[i].GetComponent<Gameplayer>();
			Assert.Equal(i == 0, g.cameraPlayer.enabled && g.AudioList.enabled && p[i].GetComponent<PlayerControllerMulti>().enabled
				&& p[i].GetComponent<ItemsGUI>().enabled && p[i].GetComponent<Item_audio>().enabled);
			// For the remote player only the camera, the listener and the controller are checked
			// as off.
			Assert.Equal(i == 1, !g.cameraPlayer.enabled && !g.AudioList.enabled && !p[i].GetComponent<PlayerControllerMulti>().enabled);
		}
	}

	[Fact]
	public void FDropsTheOwnTrapOnTheGroundOnlyWhileTrapsRemain()
	{
		// Each player drops the trap named after the other two players' numbers. Player 2 (id 76)
		// drops with the Y button instead of F.
		foreach (var (id, trap) in new[] { (75u, "damageto23(Clone)"), (76u, "damageto13(Clone)"), (77u, "damageto12(Clone)") })
		{
			Gameplayer g = Level(id)[0].GetComponent<Gameplayer>();
			Input.Press(id == 76 ? "360_YButton" : "F");
			Host.Frame(1 / 60f);
			Input.Release(id == 76 ? "360_YButton" : "F");
			Assert.Equal(trap, NetworkServer.spawned.Last().name);
			// The trap appears at the player's trap exit z, and one drop leaves the count at x6.
			Assert.Equal(g.MiSalida_Trampas.transform.position.z, NetworkServer.spawned.Last().transform.position.z);
			Assert.Equal("x6", Hud("Trampasrestantes"));
		}
		// While A is held, F drops nothing, so spawned still holds just the player and the first
		// trap.
		Input.Press("360_AButton");
		Run(2 / 60f);
		Input.Press(KeyCode.F);
		Host.Frame(1 / 60f);
		Input.Release(KeyCode.F);
		Input.Release("360_AButton");
		Assert.Equal(2, NetworkServer.spawned.Count);
		// After a second's wait, eight F presses add six traps. Spawned then holds the player and
		// seven traps, the count reads x0 and the last press drops nothing.
		Run(1);
		for (int i = 0; i < 8; i++)
		{
			Input.Press(KeyCode.F);
			Host.Frame(1 / 60f);
			Input.Release(KeyCode.F);
		}
		Assert.Equal(1 + 7, NetworkServer.spawned.Count);
		Assert.Equal("x0", Hud("Trampasrestantes"));
		// Id 78 has no trap of its own, so F spawns nothing beyond the player.
		Level(78);
		Tap("F");
		Assert.Single(NetworkServer.spawned);
	}

	[Fact]
	public void ThePandaWalksTurnsJumpsAndPunchesUnlessTrapped()
	{
		GameObject p = Level(75)[0];
		PlayerControllerMulti c = p.GetComponent<PlayerControllerMulti>();
		Animator anim = p.GetComponent<Animator>();
		// Nine frames of turning give a 45° heading. A second's walk at speed 5 then ends at 5 ×
		// 0.7071 ≈ 3.54 on both x and z.
		TurnAndWalk(9 / 60f);
		Assert.Equal(5 * 0.7071f, p.transform.position.x, 2);
		Assert.Equal(5 * 0.7071f, p.transform.position.z, 2);
		Assert.True(anim.GetBool("IsWalking"));
		Input.SetAxis("Vertical", 0);
		Input.Press(KeyCode.Space);
		Host.Frame(1 / 60f);
		Input.Release(KeyCode.Space);
		// The jump flag is set on the press frame. The panda is above y = 1 at 0.3 s and back on
		// the ground, with both flags cleared, by 1 s.
		Assert.True(anim.GetBool("IsJumping"));
		Run(0.3f);
		Assert.True(p.transform.position.y > 1);
		Run(0.7f);
		Assert.Equal(0, p.transform.position.y);
		Assert.False(anim.GetBool("IsJumping") || anim.GetBool("IsWalking"));
		Input.Press("360_XButton");
		Host.Frame(1 / 60f);
		Input.Release("360_XButton");
		// A punch keeps the attack flag set for less than half a second.
		Assert.True(anim.GetBool("Isatacking"));
		Run(0.5f);
		Assert.False(anim.GetBool("Isatacking"));
		AssertStepsOffALedgeFromRest(p.transform);
		// While trapped, the panda ignores forward input.
		c.sufretrampa = true;
		AssertStandsStill(p.transform);
	}

	[Fact]
	public void TheBoostPadSpeedsEachPlayerUpForTenSecondsAfterItEnters()
	{
		GameObject[] p = Level(75, 2);
		Aumentar_velocidad pad = Add<Aumentar_velocidad>("Impulsor_suelo");
		Host.Frame(1 / 60f);
		pad.SendMessage("OnTriggerEnter", p[0].GetComponent<Collider>());
		Assert.Equal((9f, 1.5f), Speed(p[0]));
		// Player 2 enters 3 s after player 1, and each boost ends 10 s after its own entry. So at
		// 10.1 s player 1 is back to normal, while player 2 stays fast until 13.1 s.
		Run(3);
		pad.SendMessage("OnTriggerEnter", p[1].GetComponent<Collider>());
		Run(6.9f);
		Assert.Equal(9f, Speed(p[0]).Item1);
		Run(0.2f);
		Assert.Equal(((5f, 1f), (9f, 1.5f)), (Speed(p[0]), Speed(p[1])));
		Run(3);
		Assert.Equal((5f, 1f), Speed(p[1]));
		Run(2);
		// Entering again later starts a fresh 10 s boost.
		pad.SendMessage("OnTriggerEnter", p[0].GetComponent<Collider>());
		Run(9.9f);
		Assert.Equal((9f, 1.5f), Speed(p[0]));
		Run(0.2f);
		Assert.Equal((5f, 1f), Speed(p[0]));
	}

	/// <summary>
	/// Returns the controller speed and the animator speed: (5, 1) normally and (9, 1.5) when
	/// boosted.
	/// </summary>
	static (float, float) Speed(GameObject p) { return (p.GetComponent<PlayerControllerMulti>().speed, p.GetComponent<Animator>().speed); }

	[Fact]
	public void PickupsPlayTheirSounds()
	{
		GameObject p = Level(75)[0];
		foreach (string tag in new[] { "Impulsor", "Escudo", "Duplicador", "ItemPuntos" })
		{
			// Stopping the shared source first makes isPlaying reflect only this pickup. Every
			// pickup but ItemPuntos plays Item, and ItemPuntos plays Bamboo.
			GameObject.Find("Item").GetComponent<AudioSource>().Stop();
			p.SendMessage("OnTriggerEnter", Pickup(tag));
			Assert.Equal(tag != "ItemPuntos", Playing("Item"));
			Assert.Equal(tag == "ItemPuntos", Playing("Bamboo"));
		}
	}

	[Fact]
	public void TheIconsHideEachOnItsOwnTimer()
	{
		GameObject p = Level(75)[0];
		// The boost is picked at 0 s and the doubler at 1 s. The boost icon hides between 9.9 and
		// 10.1 s, and the doubler icon between 19.8 and 20.1 s after its pickup.
		p.SendMessage("OnTriggerEnter", Pickup("Impulsor"));
		Run(1);
		p.SendMessage("OnTriggerEnter", Pickup("Duplicador"));
		GUITexture boost = GameObject.Find("ImpulsorGUI").GetComponent<GUITexture>(), doubler = GameObject.Find("DuplicadorGUI").GetComponent<GUITexture>();
		Run(8.9f);
		Assert.True(boost.enabled && doubler.enabled);
		Run(0.2f);
		Assert.False(boost.enabled);
		Run(10.7f);
		Assert.True(doubler.enabled);
		Run(0.3f);
		Assert.False(doubler.enabled);
	}

	[Fact]
	public void BamboosScoreDoubleForTwentySecondsAfterTheDoubler()
	{
		GameObject p = Level(75)[0];
		// A bamboo is worth 5, so the HUD reads 5. After the doubler the next bamboo adds 10 (5 to
		// 15), and 20.1 s later one adds 5 again (15 to 20).
		p.SendMessage("OnTriggerEnter", Pickup("ItemPuntos"));
		Assert.Equal("5", Hud("Puntuacion1"));
		Collider doubler = Pickup("Duplicador");
		p.SendMessage("OnTriggerEnter", doubler);
		// The taken doubler disables its collider and hides its mesh child.
		Assert.False(doubler.enabled || doubler.transform.Find("Duplicadormesh").gameObject.activeSelf);
		p.SendMessage("OnTriggerEnter", Pickup("ItemPuntos"));
		Assert.Equal("15", Hud("Puntuacion1"));
		Run(20.1f);
		p.SendMessage("OnTriggerEnter", Pickup("ItemPuntos"));
		Assert.Equal("20", Hud("Puntuacion1"));
	}

	[Fact]
	public void HurtsCostPointsOncePerBlinkUnlessShieldedAndNeverBelowZero()
	{
		GameObject p = Level(75)[0];
		PuntuacionPandoo s = p.GetComponent<PuntuacionPandoo>();
		// Three bamboos give 15. The saw and the fall then arrive together, yet the HUD shows only
		// 5 lost.
		for (int i = 0; i < 3; i++) p.SendMessage("OnTriggerEnter", Pickup("ItemPuntos"));
		p.SendMessage("OnTriggerEnter", Pickup("Sierra"));
		p.SendMessage("OnTriggerEnter", Pickup("CaidaMuerte"));
		Assert.Equal("10", Hud("Puntuacion1"));
		// Past 5 s, two punching fists before one frame push the HUD to -40, and the next frame
		// clamps it to 0.
		Run(5.1f);
		p.SendMessage("OnTriggerStay", Fist(true));
		p.SendMessage("OnTriggerStay", Fist(true));
		Host.Frame(1 / 60f);
		Assert.Equal("-40", Hud("Puntuacion1"));
		Host.Frame(1 / 60f);
		Assert.Equal("0", Hud("Puntuacion1"));
		Run(5.1f);
		// Under the shield a bamboo still adds 5, but the saw and an enemy trap take nothing. 20.1
		// s later a fall takes the score back to 0.
		p.SendMessage("OnTriggerEnter", Pickup("Escudo"));
		p.SendMessage("OnTriggerEnter", Pickup("ItemPuntos"));
		p.SendMessage("OnTriggerEnter", Pickup("Sierra"));
		p.SendMessage("OnTriggerEnter", Instantiate("damageto23"));
		Assert.Equal(5, s.puntuacionj1);
		Run(20.1f);
		p.SendMessage("OnTriggerEnter", Pickup("CaidaMuerte"));
		Assert.Equal(0, s.puntuacionj1);
		// Muerte sends the panda to z = -10.
		p.SendMessage("OnTriggerEnter", Pickup("Muerte"));
		Assert.Equal(-10, p.transform.position.z);
	}

	/// <summary>
	/// Clones the named trap prefab at the origin and returns its collider. Any name other than
	/// damageto12 or damageto13 gets damageto23.
	/// </summary>
	static Collider Instantiate(string trap)
	{
		GameObject prefab = trap == "damageto12" ? NetworkLevel.damageto12 : trap == "damageto13" ? NetworkLevel.damageto13 : NetworkLevel.damageto23;
		return ((GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity)).GetComponent<Collider>();
	}

	[Fact]
	public void ATrapHurtsAndFreezesTheTwoPlayersItTargetsNotItsOwner()
	{
		// damageto12 is the trap that id 77 drops in the drop test. It takes 30 from players 1 and
		// 2 and freezes them, and leaves player 3 untouched.
		GameObject[] p = Level(75, 3);
		Collider trap = Instantiate("damageto12");
		foreach (GameObject player in p)
		{
			player.SendMessage("OnTriggerEnter", trap);
			player.SendMessage("OnTriggerStay", trap);
		}
		PuntuacionPandoo[] s = p.Select(x => x.GetComponent<PuntuacionPandoo>()).ToArray();
		Assert.Equal(new[] { -30, -30, 0 }, new[] { s[0].puntuacionj1, s[1].puntuacionj2, s[2].puntuacionj3 });
		Assert.Equal(new[] { true, true, false }, p.Select(x => x.GetComponent<PlayerControllerMulti>().sufretrampa));
		// The freeze lasts between 4.9 and 5.1 s.
		Run(4.9f);
		Assert.True(p[0].GetComponent<PlayerControllerMulti>().sufretrampa);
		Run(0.2f);
		Assert.False(p[0].GetComponent<PlayerControllerMulti>().sufretrampa);
	}

	[Fact]
	public void TheGoalWinsWithFourHundredPointsAndGoesBackToTheMenu()
	{
		GameObject p = Level(75)[0];
		// 399 points at the goal does nothing. 400 shows player 1's victory texture and sound, and
		// the menu scene loads 5 s later.
		p.GetComponent<PuntuacionPandoo>().puntuacionj1 = 399;
		Touch(p.transform, "Untagged", name: "MetaFinal");
		Run(6);
		Assert.False(GameObject.Find("Victoriaj1").GetComponent<GUITexture>().enabled || Playing("Victoria"));
		p.GetComponent<PuntuacionPandoo>().puntuacionj1 = 400;
		Touch(p.transform, "Untagged", name: "MetaFinal");
		Assert.True(GameObject.Find("Victoriaj1").GetComponent<GUITexture>().enabled && Playing("Victoria"));
		Run(4.9f);
		Assert.Null(Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("MenuMulti", Application.loadedLevelName);
	}

	[Fact]
	public void InstructionsTurnPageByPageAndStayOnTheLast()
	{
		Instrucciones ins = Add<Instrucciones>("Instrucciones");
		GameObject[] pages = new GameObject[6];
		for (int i = 0; i < 6; i++) { pages[i] = Go("ins" + (i + 1)); pages[i].SetActive(i == 0); }
		(ins.ins1, ins.ins2, ins.ins3, ins.ins4, ins.ins5, ins.ins6) = (pages[0], pages[1], pages[2], pages[3], pages[4], pages[5]);
		// Presses alternate between the pad's A button and the keyboard's A, and each moves one
		// page forward. The seventh press stays on the sixth page (index clamped to 5), with
		// exactly one page shown.
		for (int i = 0; i < 7; i++)
		{
			Input.Press(i % 2 == 0 ? "360_AButton" : "A");
			Host.Frame(1 / 60f);
			Input.Release(i % 2 == 0 ? "360_AButton" : "A");
			Assert.Equal(Mathf.Clamp(i + 1, 0, 5), System.Array.FindIndex(pages, g => g.activeSelf));
			Assert.Single(pages, g => g.activeSelf);
		}
	}

	[Fact]
	public void SawSwitchesStopAndStartTheSaws()
	{
		Interruptor_sierras_multi off = Add<Interruptor_sierras_multi>("Interruptor");
		off.sierrasactivadas = Go("Sierras");
		off.sierrasdesactivadas = Go("Sierras_paradas");
		off.sierrasdesactivadas.SetActive(false);
		// The stopping switch reacts only to a fist whose attacker is punching.
		off.SendMessage("OnTriggerStay", Fist(false));
		Assert.True(off.sierrasactivadas.activeSelf);
		off.SendMessage("OnTriggerStay", Fist(true));
		Assert.True(!off.sierrasactivadas.activeSelf && off.sierrasdesactivadas.activeSelf);

		Interruptor_sierras_multi1 on = Add<Interruptor_sierras_multi1>("Interruptor1");
		(on.sierra1, on.sierra2, on.sierra3) = (Add<Animator>("s1").gameObject, Add<Animator>("s2").gameObject, Add<Animator>("s3").gameObject);
		Host.Frame(1 / 60f);
		// The starting switch sets Girar on all three saws, even for a fist that is not punching.
		on.SendMessage("OnTriggerEnter", Fist(false));
		Assert.All(new[] { on.sierra1, on.sierra2, on.sierra3 }, s => Assert.True(s.GetComponent<Animator>().GetBool("Girar")));
	}

	[Fact]
	public void PunchedCratesBreakAndShowTheirPoints()
	{
		Add<AudioSource>("Rompecaja");
		RompecajaMulti multi = Add<RompecajaMulti>("Caja");
		multi.gameObject.AddComponent<Animator>();
		multi.Bamboos = Go("Bamboos");
		multi.Bamboos.SetActive(false);
		Puno_rompecajas crate = Add<Puno_rompecajas>("Caja2");
		Rigidbody piece = Add<Rigidbody>("Pieza", "Untagged", crate.gameObject);
		piece.isKinematic = true;
		crate.puntos = Go("Puntos");
		crate.puntos.SetActive(false);
		Host.Frame(1 / 60f);
		// The networked crate breaks on a punching fist that stays, and the other crate on any
		// fist that enters. Both free their pieces, and the break sound plays.
		multi.SendMessage("OnTriggerStay", Fist(true));
		crate.SendMessage("OnTriggerEnter", Fist(false));
		Assert.True(multi.GetComponent<Animator>().GetBool("Rompe") && Playing("Rompecaja") && !piece.isKinematic);
		// The points appear between 1.4 and 1.6 s, when the crate and its piece are gone. The
		// networked crate shows its bamboos and is gone by 2.1 s.
		Run(1.4f);
		Assert.False(crate.puntos.activeSelf || crate == null);
		Run(0.2f);
		Assert.True(crate.puntos.activeSelf && crate.gameObject == null && piece == null);
		Run(0.5f);
		Assert.True(multi.Bamboos.activeSelf && multi == null);
	}

	[Fact]
	public void HoldingBTurnsTheFistColliderOn()
	{
		// Releasing B after 0.2 s and pressing again restarts the hold. The fist collider is still
		// off 0.2 s into the new press, on by 0.4 s, and off the frame after release.
		punetazoencaja p = Add<punetazoencaja>("Pandoo");
		p.punos = Add<BoxCollider>("punos").gameObject;
		Input.Press(KeyCode.B);
		Run(0.2f);
		Input.Release(KeyCode.B);
		Host.Frame(1 / 60f);
		Input.Press(KeyCode.B);
		Run(0.2f);
		Assert.False(p.punos.GetComponent<BoxCollider>().enabled);
		Run(0.2f);
		Assert.True(p.punos.GetComponent<BoxCollider>().enabled);
		Input.Release(KeyCode.B);
		Host.Frame(1 / 60f);
		Assert.False(p.punos.GetComponent<BoxCollider>().enabled);
	}
}
