// Stand-in of the Unity engine, written from the way this project's scripts call it: objects,
// components, the scene and the frame loop (Host). It holds no game logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public enum HideFlags { None = 0, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		string _name;
		internal bool destroyed, kept;
		public virtual string name { get { return _name; } set { _name = value; } }
		public HideFlags hideFlags;

		public static void Destroy(Object obj) { Host.destroyQueue.Add((obj, Host.now)); }
		public static void Destroy(Object obj, float t) { Host.destroyQueue.Add((obj, Host.now + t)); }
		public static void DestroyImmediate(Object obj) { if (obj != null) obj.OnDestroyNow(); }
		internal virtual void OnDestroyNow() { destroyed = true; }

		public static void DontDestroyOnLoad(Object obj)
		{
			// For a child this marks its root as kept, whereas Unity only warns that it works for
			// root objects.
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = GameObject.Copy((GameObject)original, null, new Dictionary<Object, Object>());
			// The copy is always made active here, even if the original was inactive; Unity keeps
			// the original's active state.
			copy.SetActive(true);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Host.scene.Add(this);
		}

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)Add((Component)Activator.CreateInstance(typeof(T))); }
		Component Add(Component c)
		{
			c.go = this;
			components.Add(c);
			// Awake runs at once even on an inactive object, whereas Unity waits until the object
			// becomes active.
			Host.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>(components.OfType<T>());
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		/// <summary>
		/// A message that no component handles does nothing here; by default Unity logs an error
		/// when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Host.Call(c, methodName, value);
		}

		/// <summary>
		/// The name must match exactly; unlike Unity, paths with slashes are not followed.
		/// </summary>
		public static GameObject Find(string name) { return Live().FirstOrDefault(g => g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return Live().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Live().Where(g => g.tag == tag).ToArray(); }
		static IEnumerable<GameObject> Live() { return Host.scene.Where(g => g.activeInHierarchy); }

		internal override void OnDestroyNow()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.OnDestroyNow();
			foreach (Component c in components) c.destroyed = true;
			if (transform.parent != null) transform.parent.children.Remove(transform);
			Host.scene.Remove(this);
			destroyed = true;
		}

		// Copies the object with its children and components; references between them point at
		// the copies, as the engine does when it instantiates.
		internal static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			map[original] = copy;
			Transform t = copy.transform;
			map[original.transform] = t;
			t.localPosition = original.transform.localPosition;
			t.localRotation = original.transform.localRotation;
			if (parent != null) { t.parentTransform = parent; parent.children.Add(t); }
			foreach (Component c in original.components.Skip(1))
			{
				Component cc = c.CloneFor(copy);
				map[c] = cc;
				copy.components.Add(cc);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, t, map);
			if (parent == null)
				foreach (Component cc in map.Values.OfType<Component>().ToArray())
				{
					foreach (FieldInfo f in Host.Fields(cc.GetType()))
						if (f.GetValue(cc) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(cc, mapped);
					Host.Call(cc, "Awake");
				}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool started;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		internal virtual Component CloneFor(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.go = owner;
			c.started = false;
			return c;
		}
		internal override void OnDestroyNow()
		{
			destroyed = true;
			go.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Host.invokes.Add((this, () => Host.Call(this, methodName), Host.now + time)); }
		// Runs the routine up to its first yield; it goes on after the frame's Updates once its
		// WaitForSeconds is over.
		public void StartCoroutine(IEnumerator routine)
		{
			// Here a routine keeps running after its object is deactivated, while Unity stops
			// coroutines at that point.
			if (routine.MoveNext()) Host.invokes.Add((this, () => StartCoroutine(routine), Host.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		public static void print(object message) { Debug.Log(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position
		{
			// There is no scale here, so a parent's scale never affects a child's position, unlike
			// Unity.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	/// <summary>
	/// The host's part of the stand-in: the scene and the frame loop. Frame runs one frame;
	/// Reset empties the scene and the clock.
	/// </summary>
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, double due)> destroyQueue = new List<(Object, double)>();
		internal static readonly List<(MonoBehaviour target, Action call, double due)> invokes = new List<(MonoBehaviour, Action, double)>();
		internal static double now;
		internal static string levelToLoad;

		public static void Reset()
		{
			foreach (GameObject g in scene.ToArray()) g.OnDestroyNow();
			destroyQueue.Clear();
			invokes.Clear();
			now = 0;
			Time.time = Time.deltaTime = 0;
			levelToLoad = null;
			Application.loadedLevelName = null;
			Input.Reset();
			Networking.NetworkServer.Reset();
		}

		public static void Frame(float deltaTime)
		{
			now += deltaTime;
			Time.deltaTime = deltaTime;
			Time.time = (float)now;
			var running = new List<MonoBehaviour>();
			foreach (GameObject g in scene.ToArray())
				if (g.activeInHierarchy) running.AddRange(g.components.OfType<MonoBehaviour>().Where(b => b.enabled));
			foreach (MonoBehaviour b in running)
				if (!b.started) { b.started = true; Call(b, "Start"); }
			// Only Start and Update are called; this host has no FixedUpdate or LateUpdate pass.
			foreach (MonoBehaviour b in running)
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
			foreach (var i in invokes.Where(i => i.due <= now + 1e-6).ToArray())
			{
				invokes.Remove(i);
				if (!i.target.destroyed) i.call();
			}
			Input.EndFrame();
			foreach (var d in destroyQueue.Where(d => d.due <= now + 1e-6).ToArray())
			{
				destroyQueue.Remove(d);
				if (!ReferenceEquals(d.obj, null)) d.obj.OnDestroyNow();
			}
			if (levelToLoad != null)
			{
				// Loading here only clears the old roots; no objects of the new level are created,
				// unlike Unity.
				foreach (GameObject g in scene.Where(g => g.transform.parent == null && !g.kept).ToArray()) g.OnDestroyNow();
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
		}

		// Calls the named method, private ones too; one declared with no parameters takes none.
		internal static void Call(object target, string method, params object[] args)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && (x.GetParameters().Length == args.Length || x.GetParameters().Length == 0));
				if (m == null) continue;
				try { m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
				return;
			}
		}

		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}
}
