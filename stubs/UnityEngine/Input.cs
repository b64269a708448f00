// Stand-in of the Unity engine: input, time, scene loading and the console. Press, Release and
// SetAxis, and setting mousePosition, are the host's calls: a Down or Up is true only in the first
// frame after the change.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { A, B, F, Q, W, Space, Return, Mouse0 }

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; set; }

		public static void Press(string button) { if (held.Add(button)) down.Add(button); }
		public static void Release(string button) { if (held.Remove(button)) up.Add(button); }
		public static void Press(KeyCode key) { Press(key.ToString()); }
		public static void Release(KeyCode key) { Release(key.ToString()); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		/// <summary>
		/// This returns the set value at once, with no smoothing, and 0 for an axis never set;
		/// Unity smooths keyboard axes and throws for an axis that is not defined.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
		public static bool GetButtonUp(string buttonName) { return up.Contains(buttonName); }
		public static bool GetKey(KeyCode key) { return GetButton(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return GetButtonDown(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return GetButtonUp(key.ToString()); }
		public static bool GetMouseButtonDown(int button) { return GetButtonDown("Mouse" + button); }

		internal static void EndFrame() { down.Clear(); up.Clear(); }
		internal static void Reset() { held.Clear(); EndFrame(); axes.Clear(); mousePosition = Vector3.zero; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		// The scene is changed at the end of the frame.
		public static void LoadLevel(string name) { Host.levelToLoad = name; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
