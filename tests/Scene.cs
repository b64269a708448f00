using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds objects as a scene and the inspector would hold them, and runs the host's frames.
/// Every test starts from an empty scene.
/// </summary>
public abstract class Scene
{
	protected Scene() { Host.Reset(); }

	protected static GameObject Go(string name, string tag = "Untagged", GameObject parent = null)
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	protected static T Add<T>(string name, string tag = "Untagged", GameObject parent = null) where T : Component
	{
		return Go(name, tag, parent).AddComponent<T>();
	}

	// Runs frames at 60 per second for the given time.
	protected static void Run(float seconds)
	{
		for (int i = 0; i < Mathf.CeilToInt(seconds * 60 - 0.001f); i++) Host.Frame(1 / 60f);
	}

	// Presses and releases a button or key over two frames.
	protected static void Tap(string button)
	{
		Input.Press(button);
		Host.Frame(1 / 60f);
		Input.Release(button);
		Host.Frame(1 / 60f);
	}

	// Delivers a trigger or collision message from an object with a collider of the given tag.
	protected static Collider Touch(Component target, string tag, string message = "OnTriggerEnter", string name = "other")
	{
		Collider col = Add<BoxCollider>(name, tag);
		target.SendMessage(message, col);
		return col;
	}

	// A fist collider tagged Ataque whose parent's Animator is punching or not.
	protected static Collider Fist(bool punching)
	{
		Animator a = Add<Animator>("Atacante");
		a.SetBool("Isatacking", punching);
		return Add<BoxCollider>("Puno", "Ataque", a.gameObject);
	}

	// Turns with the horizontal axis for the given time, then walks forward for a second.
	protected static void TurnAndWalk(float turnSeconds)
	{
		Input.SetAxis("Horizontal", 1);
		Run(turnSeconds);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Run(1);
	}

	protected static void AssertStandsStill(Transform t)
	{
		Input.SetAxis("Vertical", 1);
		Vector3 before = t.position;
		Run(1);
		Assert.Equal((before.x, before.z), (t.position.x, t.position.z));
	}

	// After standing a while, a step off a 2 m ledge starts the fall from rest.
	protected static void AssertStepsOffALedgeFromRest(Transform t)
	{
		Run(5);
		t.position += Vector3.up * 2;
		Host.Frame(1 / 60f);
		Assert.True(t.position.y > 1.99f);
	}

	protected static bool Playing(string sound) { return GameObject.Find(sound).GetComponent<AudioSource>().isPlaying; }
}

public abstract class NetworkScene : Scene
{
	// The network level with players spawned from the given id on; the first is the local one.
	protected static GameObject[] Level(uint firstId, int players = 1)
	{
		Host.Reset();
		NetworkLevel.BuildLevel();
		UnityEngine.Networking.NetworkServer.firstNetId = firstId;
		var spawned = new GameObject[players];
		for (int i = 0; i < players; i++)
		{
			spawned[i] = NetworkLevel.BuildPlayer();
			UnityEngine.Networking.NetworkServer.Spawn(spawned[i]);
		}
		UnityEngine.Networking.NetworkServer.SetLocalPlayer(spawned[0]);
		Run(2 / 60f);
		return spawned;
	}

	// A pickup as the level holds it: a collider with its mesh child.
	protected static Collider Pickup(string tag)
	{
		Collider col = Add<BoxCollider>(tag, tag);
		Go(tag + "mesh", "Untagged", col.gameObject);
		return col;
	}

	protected static string Hud(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<GUIText>().text; }
}

// The single-player level's hero, with its Health, as the scene holds them.
public abstract class HeroScene : Scene
{
	protected readonly PlayerController hero;
	protected readonly Health health;

	protected HeroScene()
	{
		GameObject h = Go("Pandoo", "Player");
		h.AddComponent<CharacterController>();
		h.AddComponent<Animator>();
		hero = h.AddComponent<PlayerController>();
		(hero.audioandar, hero.audiosaltar, hero.jugador) = (Add<AudioSource>("Andar"), Add<AudioSource>("Saltar"), h);
		hero.punos = Go("punos", "Ataque", h);
		hero.punos.SetActive(false);
		hero.camaraprincipal = Add<Camera>("Camara", "MainCamera").gameObject;
		hero.camaradisparo = Add<Camera>("Camara_disparo", "MainCamera").gameObject;
		hero.camaradisparo.SetActive(false);
		health = Add<Health>("Vida");
		health.healthTexture = Add<GUITexture>("Textura_vida");
		(health.healthllena, health.healthcasillena, health.healthcasivacia, health.healthvacia) = (new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D());
		(health.protagonista, health.PlayerController, health.checkpoint) = (h, hero, Go("Inicio"));
		health.checkpoint.transform.position = new Vector3(0, 0, -5);
		Run(2 / 60f);
	}

	protected Muerte_caida Fall()
	{
		Muerte_caida m = Add<Muerte_caida>("Caida");
		(m.Health, m.checkpoint, m.jugador) = (health, health.checkpoint, hero.gameObject);
		return m;
	}
}

public static class Inspector
{
	// Sets fields on a new object in line, as the inspector would.
	public static T Also<T>(this T t, System.Action<T> set) { set(t); return t; }
}
