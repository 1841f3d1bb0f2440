/*
 * Returns this object to the pool named poolName once it has been active longer than targerTime
 * seconds. It resets the timer for the next reuse.
 */
using UnityEngine;

public class DiRenDeSpawn : MonoBehaviour 
{
	private Transform myTransform;
	private float time;
	public float targerTime;
	public string poolName;
	void Awake ()
	{
		myTransform = transform;
	}

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += Time.deltaTime;
		if (time > targerTime)
		{
			SpawnPool spawnPool = PoolManager.Pools[poolName];
			spawnPool.Despawn(myTransform);
			time = 0;
		}
	}
}
