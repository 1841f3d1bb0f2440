/*
 * Fires missile bursts from the "My" pool. State 0 waits a random 6 to 19 seconds. State 1 then
 * spawns a burst whose size grows with GameManager.mi, 0.5 to 1 second apart, and goes back to
 * waiting.
 */
using UnityEngine;

public class DaoDanEmitter : MonoBehaviour 
{
	private Transform myTransform;
	private int state;
	private SpawnPool spawnPool;
	public Transform daoDan;
	private int fireTimes;
	private bool isFire;

	private float fireTime;
	private float targerTime;
	void Awake () 
	{
		myTransform = transform;
	}
	
	void Start () 
	{
		// The int overload gives whole seconds from 6 to 19.
		targerTime = Random.Range(6, 20);
	}
	
	void Update () 
	{
		State();
	}
	void State()
	{
		switch(state)
		{
			case 0:
				ReadyToFire();
			break;
			case 1:
				Fire();
				break;
			case 2:
			break;
		}
	}
	void ReadyToFire()
	{
		fireTime += Time.deltaTime;
		if (fireTime >= targerTime)
		{
			state = 1;
			fireTime = 0f;
			targerTime = Random.Range(0.5f, 1f);
			SwitchFireTimes();
		}
	}

	void SwitchFireTimes()
	{
		// mi / 400, truncated and capped at 8, sets the largest burst. For example, mi 1300 gives
		// 3, so a burst of 1 to 3. Below 400, Range(1, 1) yields 1.
		float mi = GameManager.mi / 400;
		int outMi = (int)mi;
		if (outMi >= 8)
		{
			outMi = 8;
		}
		fireTimes = Random.Range(1, outMi + 1);
	}
	void Fire()
	{
		if (fireTimes > 0)
		{
			fireTime += Time.deltaTime;
			if (fireTime > targerTime)
			{
				spawnPool = PoolManager.Pools["My"];
				spawnPool.Spawn(daoDan, myTransform.position, myTransform.rotation);
				fireTimes -= 1;
				targerTime = Random.Range(0.5f, 1f);
				fireTime = 0f;
			}
		}
		if (fireTimes <= 0)
		{
			state = 0;
			targerTime = Random.Range(6, 20);
		}
	}
}
