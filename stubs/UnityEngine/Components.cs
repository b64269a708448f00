// Stand-in of the Unity engine: the built-in components with the state that this project's
// scripts read and write. Physics, rendering and pathfinding are not simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		internal override Component CloneFor(GameObject owner) { var c = (Animator)base.CloneFor(owner); c.bools.Clear(); foreach (var b in bools) c.bools[b.Key] = b.Value; return c; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	// The ground is the plane y = 0: a move that would end below it stops on it.
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public class Rigidbody : Component
	{
		public const float fixedDeltaTime = 0.02f;
		public bool isKinematic;
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity = velocity + force * fixedDeltaTime; }
	}

	// The agent is not walked: remainingDistance is the straight distance to the destination.
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
	}

	public class GUIText : Behaviour { public string text; }
	public class GUITexture : Behaviour { public Texture texture; }

	public class Renderer : Component
	{
		Material _material;
		public Material material { get { return _material ?? (_material = new Material(Shader.Find("Standard"))); } set { _material = value; } }
	}
	public class MeshRenderer : Renderer { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Shader shader;
		public Color color = new Color(1, 1, 1, 1);
		public Material(Shader shader) { this.shader = shader; }
		public void SetFloat(string name, float value) { values[name] = value; }
		public float GetFloat(string name) { return values.TryGetValue(name, out object v) ? (float)v : 0; }
		public void SetVector(string name, Vector4 value) { values[name] = value; }
		public Vector4 GetVector(string name) { return values.TryGetValue(name, out object v) ? (Vector4)v : default(Vector4); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class RenderTexture : Texture { }

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
		public Vector2[] uv, uv2;
	}

	// Draws nothing: records the last blit.
	public static class Graphics
	{
		public static RenderTexture lastSource, lastDestination;
		public static Material lastMaterial;
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { lastSource = source; lastDestination = dest; lastMaterial = mat; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public int pixelWidth = 800, pixelHeight = 600;
		public RenderTexture targetTexture;

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		// A point on the screen (pixels) at z units in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float halfHeight = p.z * (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), halfWidth = halfHeight * pixelWidth / pixelHeight;
			var local = new Vector3((p.x / pixelWidth * 2 - 1) * halfWidth, (p.y / pixelHeight * 2 - 1) * halfHeight, p.z);
			return transform.position + transform.rotation * local;
		}

		// The camera's image, named after it, goes through each enabled OnRenderImage of the
		// camera's behaviours in turn, the last into targetTexture.
		public void Render()
		{
			var source = new RenderTexture { name = name };
			var effects = gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled && b.GetType().GetMethod("OnRenderImage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public) != null).ToList();
			for (int i = 0; i < effects.Count; i++)
			{
				RenderTexture destination = i == effects.Count - 1 ? targetTexture : new RenderTexture();
				Host.Call(effects[i], "OnRenderImage", source, destination);
				source = destination;
			}
		}
	}
}
