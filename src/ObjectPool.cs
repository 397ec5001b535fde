using System.Collections.Generic;
using UnityEngine;
using App.Text;

/// <summary>
/// Spawns level items from their prefabs in Resources, and reuses the despawned ones, which are
/// told so: PooledItem by OnReused, ActorBase by OnRespawn.
/// </summary>
public static class ObjectPool
{
	private static readonly Dictionary<string, Stack<Transform>> despawned = new Dictionary<string, Stack<Transform>> ();

	public static Transform Spawn (string name, Vector3 position)
	{
		Stack<Transform> free;
		if (despawned.TryGetValue (name, out free)) {
			while (free.Count > 0) {
				Transform reused = free.Pop ();
				// Items destroyed with their scene are passed over.
				if (reused != null) {
					reused.position = position;
					reused.gameObject.SetActive (true);
					reused.gameObject.SendMessage (nameof (PooledItem.OnReused));
					reused.gameObject.SendMessage (StringTable.OnRespawn ());
					return reused;
				}
			}
		}
		GameObject spawned = Object.Instantiate (Resources.Load (name) as GameObject);
		spawned.name = name;
		spawned.transform.position = position;
		return spawned.transform;
	}

	public static T Spawn<T> (string name, Vector3 position) where T : Component
	{
		return Spawn (name, position).GetComponent<T> ();
	}

	public static void Despawn (Transform item)
	{
		item.gameObject.SetActive (false);
		if (!despawned.ContainsKey (item.name)) {
			despawned [item.name] = new Stack<Transform> ();
		}
		despawned [item.name].Push (item);
	}
}
