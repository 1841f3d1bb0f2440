/*
 * Runs a pooled enemy that falls each frame and shows a health bar only after damage. After a
 * bullet hit it flashes its Noise component for 0.15 seconds. On death, a normal enemy adds score,
 * leaves a dead effect and, if it is a bomb, a bomb effect; it then rolls a drop and returns to
 * its pool. A box enemy instead pays out screws over several kills. Lives drop through SubLive,
 * player contact during a speed-up, or a shield.
 */
using UnityEngine;

public class DiRenLifes : MonoBehaviour
{
	public int lives;
	private int liveMax;
	public Transform dead;
	public GameObject hp;
	private UISlider s_hp;
	public float moveSpeed;
	private Transform myTransform;
	private float testTime;
	private SpawnPool spawnPool;
	public string poolName;
	public Transform DiRenScore;
	public int scoreCount;

	public Transform screw;
	public Transform screw03;
	public Transform screw20;
	public Transform screw30;
	public Transform screwEmitter;
	private int testInt;
	public int targerInt;
	public bool isScrew03;
	public bool isScrew20;
	public bool isScrew30;
	public bool isBox;
	private int BoxCount;
	private Noise s_noise;
	private float noiseTime;
	private bool isTest;
	public bool isBoomb;
	public GameObject boomb;
	private GameObject middle;
	private Noise s_middle;
	public Transform items;

	void Awake ()
	{
		myTransform = transform;
		s_hp = hp.GetComponent<UISlider>();
		s_noise = GetComponent<Noise>();
		middle = GameObject.Find("Middle");
		s_middle = middle.GetComponent<Noise>();
	}
	
	void Start () 
	{
		// liveMax is read once, and every path back to the pool restores lives to it, so a reused
		// enemy starts at full health.
		liveMax = lives;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// moveSpeed is set to 3 every frame, so Inspector or outside values do not change the fall
		// speed.
		moveSpeed = 3;
		Move();
		Live();
		Noise();

		if (moveSpeed == 0)
		{
			testTime += Time.deltaTime;
			if (testTime > 0.5f)
			{
				lives -= 10000;
				testTime = 0;
			}
		}
	}
	void Move()
	{
		myTransform.Translate(0,-moveSpeed * GameManager.speedUp * Time.deltaTime, 0);
		if (myTransform.position.y <= -4.2f)
		{
			DeSpawn();
			lives = liveMax;
		}
	}
	void Live()
	{
		float hpRate = (float)lives / liveMax;
		if (hpRate < 1)
		{
			hp.SetActive(true);
			s_hp.sliderValue = hpRate;
		}
		else
			hp.SetActive(false);

		// This runs on every frame in which lives is at or below zero.
		if (lives <= 0)
		{
			lives = 0;
			if (isBox)
			{
				ScrewBox();
			}
			else
			{
				AddScore();
				lives = liveMax;
				Vector3 belowPos = new Vector3(myTransform.position.x, myTransform.position.y - 0.5f, myTransform.position.z);
				Instantiate(dead, belowPos, myTransform.rotation);
				if (isBoomb)
				{
					Instantiate(boomb, belowPos, myTransform.rotation);
					s_middle.enabled = true;
				}
				Screw();
				DeSpawn();
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Bullet"))
		{
			GetComponent<AudioSource>().Play();
			isTest = true;
		}
		if (other.CompareTag("Player"))
		{
			if (GameManager.speedUp > 1f)
			{
				// Touching the player costs 200 lives, but only while GameManager.speedUp is above
				// 1.
				lives -= 200;
			}
		}
		if (other.CompareTag("shield"))
		{
			Debug.Log("±¬Õ¨ÏûÊ§");
			lives = 0;
			// A shield kills the enemy outright and deactivates the shield's parent object.
			other.transform.parent.gameObject.SetActive(false);	
		}
	}
	public void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.CompareTag("shield"))
		{
			lives = 0;	
		}
	}
	public void SubLive(int sdj)
	{
		lives -= sdj;
	}
	void DeSpawn()
	{
		spawnPool = PoolManager.Pools[poolName];
		spawnPool.Despawn(myTransform);
	}
	void AddScore()
	{
		GameManager.AddScore(scoreCount * GameManager.scoreLevel);
		spawnPool = PoolManager.Pools[poolName];
		Vector3 belowPos = new Vector3(myTransform.position.x, myTransform.position.y - 0.5f, myTransform.position.z);
		Transform tf = spawnPool.Spawn(DiRenScore, belowPos, myTransform.rotation);
		DiRenScore drs = tf.GetComponent<DiRenScore>();
		// The pop-up gets the base score, while the added score is multiplied by scoreLevel. For
		// example, 10 at level 3 adds 30 and the pop-up reads "10x3".
		drs.score = scoreCount;
	}
	void ScrewBox()
	{
		spawnPool = PoolManager.Pools[poolName];
		if (BoxCount > 0)
		{
			spawnPool.Spawn(screw20, screwEmitter.position, screwEmitter.rotation);
			BoxCount--;
			// Lives is left at 1, so no more payouts happen until the box is hit again. With
			// BoxCount 2 or 3, the box gives that many screw20 drops and then despawns on the next
			// kill.
			lives += 1;
		}
		else
		{
			Vector3 belowPos = new Vector3(myTransform.position.x, myTransform.position.y - 0.5f, myTransform.position.z);
			Instantiate(dead, belowPos, myTransform.rotation);
			lives = liveMax;
			DeSpawn();
		}
	
	}
	void Screw()
	{
		spawnPool = PoolManager.Pools[poolName];
		// The roll runs from 0 to 104 against targerInt. With targerInt 80: 0 to 79 drops a plain
		// screw; 80 to 100 spawns one of each enabled screw03, screw20 and screw30; 101 to 104
		// drops items if one is assigned.
		testInt = Random.Range(0, 105);
		if (testInt >= targerInt && testInt <= 100)
		{
			if (isScrew03)
				spawnPool.Spawn(screw03, screwEmitter.position, screwEmitter.rotation);
			if (isScrew20)
				spawnPool.Spawn(screw20, screwEmitter.position, screwEmitter.rotation);
			if (isScrew30)
				spawnPool.Spawn(screw30, screwEmitter.position, screwEmitter.rotation);
		}
		if (testInt < targerInt)
		{
			spawnPool.Spawn(screw, screwEmitter.position, screwEmitter.rotation);
		}
		if (testInt >= 101)
		{
			if (items)
				spawnPool.Spawn(items, screwEmitter.position, screwEmitter.rotation);
		}
	}
	void Noise()
	{
		if (isTest)
		{
			noiseTime += Time.deltaTime;
			// Noise stays on from the hit until 0.15 seconds pass, then isTest clears and it turns
			// off.
			if (noiseTime >= 0.15f)
			{
				isTest = false;
				noiseTime = 0;
			}
			else
			{
				s_noise.enabled = true;
			}

		}
		else
			s_noise.enabled = false;
	}
	void OnEnable()
	{
		s_noise.enabled = false;
		noiseTime = 0;
		// Each reuse restarts at y 3.7 whatever the spawn height, and rerolls 2 or 3 box payouts.
		myTransform.position = new Vector3(myTransform.position.x, 3.7f, myTransform.position.z);
		BoxCount = Random.Range(2, 4);
	}
}
