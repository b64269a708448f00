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

	// Delivers a trigger or collision message from an object with a collider of the given tag.
	protected static Collider Touch(Component target, string tag, string message = "OnTriggerEnter", string name = "other")
	{
		Collider col = Add<BoxCollider>(name, tag);
		target.SendMessage(message, col);
		return col;
	}
}
