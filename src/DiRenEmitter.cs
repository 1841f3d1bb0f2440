/*
 * Spawns enemies from the "My" pool on a timer, but only while the game runs and no boss is
 * active. Each spawn draws one roll and chooses enemy types by globalTime. globalTime grows by 20
 * per second even while spawning is paused, so the mix moves to tougher types over about four
 * minutes. Rare rolls add a bomb enemy or a box instead.
 */
using UnityEngine;

public class DiRenEmitter : MonoBehaviour 
{
	private float time;
	private float bornTime;
	private float speedUpTime;
	private float globalTime;
	private int diaoLv;
	private SpawnPool spawnPool;
	public Transform diRen;
	public Transform diren02;
	public Transform diren03;
	public Transform diren04;
	public Transform diren05;
	public Transform direnBoomb;
	public Transform direnBox;
	private Transform myTransform;
	void Awake () 
	{
		myTransform = transform;	
	}
	
	void Start () 
	{
		bornTime = 2.5f;
		diaoLv = 600;
	}
	
	void Update () 
	{
		if (!GameManager.isGameOver && !GameManager.bossSwitch)
			TimeSetup();
		globalTime += 20 * Time.deltaTime;
	}
	void TimeSetup()
	{
		time -= Time.deltaTime;
		if (GameManager.speedUp > 4f)
		{
			speedUpTime = 2f;
		}
		else
		{
			speedUpTime = 0f;
		}

		// The interval is 2.5 seconds, cut to 0.5 seconds while GameManager.speedUp exceeds 4.
		if (time <= 0f)
		{
			Instance();
			time = bornTime - speedUpTime;
		}
	}
	void Instance()
	{

		// The roll runs from 0 to 610 with diaoLv 600: 0 to 599 picks an enemy, 600 to 609 a bomb,
		// and 610 a box.
		int  diaoludanqian = Random.Range(0, diaoLv + 11);
		spawnPool = PoolManager.Pools["My"];
		Vector3 spawnPos = new Vector3(myTransform.position.x, myTransform.position.y, myTransform.position.z);

		// The phases follow globalTime. Below 800 (the first 40 seconds) only diRen spawns. Up to
		// 1800 it is an even split of diRen and diren02, then an even split of diren02 and
		// diren03. From 2800 it is 3:1 diren03 to diren04. From 3800 it is diren04 and diren05 at
		// 85:15.
		if (globalTime < 800 && diaoludanqian < diaoLv )
		{
			spawnPool.Spawn(diRen, spawnPos, myTransform.rotation);
			diRen.transform.GetComponent<DiRenLifes>().moveSpeed = 3f;
		}
		if (globalTime >= 800 && globalTime <= 1800)
		{
			if (diaoludanqian >= diaoLv / 2 && diaoludanqian < diaoLv )
			{
				spawnPool.Spawn(diren02, spawnPos, myTransform.rotation);
			}
			if (diaoludanqian < diaoLv / 2)
			{
				spawnPool.Spawn(diRen, spawnPos, myTransform.rotation);
			}

		}
		if (globalTime > 1800 && globalTime < 2800)
		{
			if (diaoludanqian >= diaoLv / 2 && diaoludanqian < diaoLv)
			{
				spawnPool.Spawn(diren03, spawnPos, myTransform.rotation);
			}
			if (diaoludanqian < diaoLv / 2)
			{
				spawnPool.Spawn(diren02, spawnPos, myTransform.rotation);
			}

		}
		if (globalTime >= 2800 && globalTime < 3800)
		{
			if (diaoludanqian >= diaoLv * 0.75f && diaoludanqian < diaoLv )
			{
				spawnPool.Spawn(diren04, spawnPos, myTransform.rotation);
			}
			if (diaoludanqian < diaoLv * 0.75f)
			{
				spawnPool.Spawn(diren03, spawnPos, myTransform.rotation);
			}

		}
		if (globalTime >= 3800)
		{
			if (diaoludanqian >= diaoLv * 0.85f && diaoludanqian < diaoLv)
			{
				spawnPool.Spawn(diren05, spawnPos, myTransform.rotation);
			}
			if (diaoludanqian < diaoLv * 0.85f)
			{
				spawnPool.Spawn(diren04, spawnPos, myTransform.rotation);
			}

		}
		// Past 4800 the 3800 block still runs, and the block below always adds a diren05. So one
		// tick can spawn three enemies: roll 100 gives diren04, diren04 and diren05.
		if (globalTime > 4800)
		{
			if (diaoludanqian >= diaoLv * 0.2f && diaoludanqian < diaoLv )
			{
				spawnPool.Spawn(diren05, spawnPos, myTransform.rotation);
			}
			if (diaoludanqian < diaoLv *0.2f)
			{
				spawnPool.Spawn(diren04, spawnPos, myTransform.rotation);
			}

		}
		if (globalTime > 4800)
		{
			spawnPool.Spawn(diren05, spawnPos, myTransform.rotation);
		}
		if (diaoludanqian >= diaoLv && diaoludanqian < diaoLv + 10 )
		{
			spawnPool.Spawn(direnBoomb, spawnPos, myTransform.rotation);
		}

		if(diaoludanqian >= diaoLv + 10 )
		{
			spawnPool.Spawn(direnBox, spawnPos, myTransform.rotation);
		}
	}
}
