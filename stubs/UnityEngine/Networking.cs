// Stand-in of the engine's network layer and of the game's server, in one process acting as the
// host. NetworkServer.Spawn hands out netIds in order from firstNetId; SetLocalPlayer makes a
// spawned player the local one. A command runs where it is called.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
	[AttributeUsage(AttributeTargets.Method)]
	public class Command : Attribute { }

	public class NetworkIdentity : MonoBehaviour
	{
		public uint netId { get; internal set; }
		public bool isLocalPlayer { get; internal set; }
	}

	public class NetworkBehaviour : MonoBehaviour
	{
		public bool isLocalPlayer { get { NetworkIdentity id = GetComponent<NetworkIdentity>(); return id != null && id.isLocalPlayer; } }
		public virtual void OnStartLocalPlayer() { }
	}

	public static class NetworkServer
	{
		public static uint firstNetId = 1;
		static uint given;
		public static readonly List<GameObject> spawned = new List<GameObject>();

		public static void Spawn(GameObject obj)
		{
			NetworkIdentity id = obj.GetComponent<NetworkIdentity>();
			if (id != null) id.netId = firstNetId + given++;
			spawned.Add(obj);
		}

		public static void SetLocalPlayer(GameObject player)
		{
			player.GetComponent<NetworkIdentity>().isLocalPlayer = true;
			foreach (NetworkBehaviour b in player.GetComponentsInChildren<NetworkBehaviour>()) b.OnStartLocalPlayer();
		}

		internal static void Reset() { firstNetId = 1; given = 0; spawned.Clear(); }
	}
}
