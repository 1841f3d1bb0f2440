// Stand-in for PoolManager (Path-o-logical Games): named SpawnPools that reuse despawned copies of
// a prefab instead of instantiating a new one each time.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}

/// <summary>The pools by name. Reading a name that has no pool yet creates it.</summary>
public class SpawnPoolsDict
{
	readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

	public SpawnPool this[string poolName]
	{
		get
		{
			SpawnPool pool;
			if (!pools.TryGetValue(poolName, out pool)) pool = Create(poolName);
			return pool;
		}
	}

	/// <summary>Host side: makes (or replaces with an empty one) the pool of that name.</summary>
	public SpawnPool Create(string poolName)
	{
		SpawnPool pool = new SpawnPool(poolName);
		pools[poolName] = pool;
		return pool;
	}

}

public class SpawnPool
{
	public readonly string poolName;

	// Every copy this pool made, with the prefab it was made from.
	readonly List<KeyValuePair<Transform, Transform>> copies = new List<KeyValuePair<Transform, Transform>>();

	public SpawnPool(string poolName)
	{
		this.poolName = poolName;
	}

	/// <summary>Reuses a despawned copy of the prefab or instantiates one, places it, and
	/// activates it, so its OnEnable runs.</summary>
	public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
	{
		copies.RemoveAll(c => c.Value == null);   // copies destroyed meanwhile (e.g. by a level load)
		foreach (KeyValuePair<Transform, Transform> c in copies)
		{
			if (c.Key == prefab && !c.Value.gameObject.activeSelf)
			{
				c.Value.position = pos;
				c.Value.rotation = rot;
				c.Value.gameObject.SetActive(true);
				return c.Value;
			}
		}
		GameObject go = Object.Instantiate(prefab.gameObject, pos, rot) as GameObject;
		Transform inst = go.transform;
		copies.Add(new KeyValuePair<Transform, Transform>(prefab, inst));
		go.SetActive(true);   // a copy of an inactive prefab wakes here
		return inst;
	}

	/// <summary>Deactivates the object, leaving it for reuse by a later Spawn.</summary>
	public void Despawn(Transform instance)
	{
		instance.gameObject.SetActive(false);
	}
}
