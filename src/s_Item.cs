/*
 * Runs a pooled power-up. Each enable plays a sound, makes sure a Rigidbody exists, picks a random
 * spin and launch force, and chooses one of five kinds. For its first 0.15 seconds FixedUpdate
 * pushes it up, unless GameManager.isCili is set. It then falls and spins. It despawns below y -4
 * or when the player touches it, and touching applies the kind's effect.
 */
using UnityEngine;

public class s_Item : MonoBehaviour
{
	private Transform myTransform;
	private float rotateX;
	private float forceX;
	private float forceY;
	private float time;

	private LookAt s_lookAt;
	private int state;
	private UISprite uiSprite;
	private GameObject player;
	private PlayerCiLi s_ciLi;
	private PlayerSpeedUp s_speedUp;
	private PlayerEmitter s_superBullet;
	private GameObject skillWarning;
	private SkillWarnings s_skillWarning;
	void Awake () 
	{
		myTransform = transform;
		s_lookAt = GetComponent<LookAt>();
		uiSprite = GetComponentInChildren<UISprite>();
		skillWarning = GameObject.Find("SkillWarning");
		s_skillWarning = skillWarning.GetComponent<SkillWarnings>();
	}
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag("Player");
		s_ciLi = player.GetComponent<PlayerCiLi>();
		s_speedUp = player.GetComponent<PlayerSpeedUp>();
		s_superBullet = player.GetComponent<PlayerEmitter>();
	}
	void State()
	{
		switch(state)
		{
			case 0:
				uiSprite.spriteName = "XiTieShi";
			break;
			case 1:
				uiSprite.spriteName = "Oil";
			break;
			case 2:
				uiSprite.spriteName = "ScoreLevel";
				tag = "ScoreLevel";
			break;
			case 3:
				uiSprite.spriteName = "SuperBullet";
			break;
			case 4:
				// Kind 4 sets no sprite name, so it keeps whatever sprite it had. Picking it up
				// has no case in OnTriggerState.
				GmaeBoxAnimation.instance.test();
			break;
		}
	}
	void Update () 
	{
		myTransform.eulerAngles += new Vector3(rotateX * Time.deltaTime, 0, 0);
		if (myTransform.position.y <= -4)
		{
			SpawnPool spawnPool = PoolManager.Pools["My"];
			spawnPool.Despawn(myTransform);
			// The Rigidbody is destroyed on despawn and added back on the next enable.
			Destroy(GetComponent<Rigidbody>());
		}
	}
	void OnEnable()
	{
		GetComponent<AudioSource>().Play();
		if (GetComponent<Rigidbody>() == null)
		{
			gameObject.AddComponent(typeof(Rigidbody));
		}
		GetComponent<Rigidbody>().useGravity = true;
		rotateX = Random.Range(-50, 50);
		// These are integer ranges: spin of -50 to 49 degrees per second, x force of -3 to 2, and
		// y force of 25 to 34.
		forceX = Random.Range(-3, 3);
		forceY = Random.Range(25, 35);
		time = 0;
		state = Random.Range(0, 5);
		State();
	}
	void LookAt()
	{
		// Gravity is off while the LookAt component's state is 1 and on otherwise.
		if (s_lookAt.state == 1)
		{
			GetComponent<Rigidbody>().useGravity = false;
		}
		else
		{
			GetComponent<Rigidbody>().useGravity = true;
		}
	}
	void FixedUpdate()
	{
		if (!GameManager.isCili)
		{
			// In FixedUpdate, Time.deltaTime returns the fixed step, so time counts physics time.
			time += Time.deltaTime;
			if (time < 0.15f)
			{
				GetComponent<Rigidbody>().AddForce(forceX, forceY, 0);
			}
		}

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			// The player component references are taken again from the object that touched this
			// one, replacing those found in Start.
			s_ciLi = other.gameObject.GetComponent<PlayerCiLi>();
			s_speedUp = other.gameObject.GetComponent<PlayerSpeedUp>();
			s_superBullet = other.gameObject.GetComponent<PlayerEmitter>();
			SpawnPool spawnPool = PoolManager.Pools["My"];
			spawnPool.Despawn(myTransform);
			Destroy(GetComponent<Rigidbody>());
			OnTriggerState();
		}
	}
	void OnTriggerState()
	{
		switch(state)
		{
			case 0:
				s_ciLi.state = 1;
				s_skillWarning.isMagnet = true;
			break;
			case 1:
				s_speedUp.state = 1;
				s_skillWarning.isSprint = true;
			break;
			case 2:
				s_skillWarning.isMoreScore = true;
			break;
			case 3:
				s_superBullet.superBulletSwitch = true;
				s_skillWarning.isPowerUp = true;
			break;
		}
	}
}
