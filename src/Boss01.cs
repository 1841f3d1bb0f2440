/*
 * Drives a boss that descends to y 1.5, then patrols sideways while firing, and on death drops
 * several screws with explosions before it destroys itself. Each frame Update first resizes the
 * health bar and runs the death check. Only while lives stay above zero does it advance the state
 * machine: state 0 moves in and state 1 fires. Damage comes from trigger hits by objects tagged
 * Bullet.
 */
using UnityEngine;

public class Boss01 : MonoBehaviour 
{
	public int state;
	public int lives;
	public Transform Hp;
	public Transform screw;
	public Transform screwEmitter;
	public GameObject BaoZha;
	public GameObject Bullet;
	public GameObject BossSprite;

	private UISprite s_bossSprite;
	private float fireTime;
	private Noise s_noise;
	private float time;
	private int dropTimes;
	
	void Awake () 
	{
		s_noise = GetComponent<Noise>();
		s_bossSprite = BossSprite.GetComponent<UISprite>();
	}
	void Start () 
	{
		dropTimes = Random.Range(4, 8);
	}

	void Update () 
	{
		HpCount();
		Dead();
		if (lives > 0)
			State();
	}
	void State()
	{
		switch(state)
		{
			case 0:
				Move();
			break;
			case 1:
				Fire();
			break;
		}
	}
	void Move()
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", 1.5f, "time", 1.5f));
		if (transform.position.y <= 1.5f)
		{
			state = 1;
			iTween.MoveTo(gameObject, iTween.Hash("x", 1, "time", 1f));
		}
	}
	void Fire()
	{
		// The boss patrols only while lives exceed 150: at x 1 it tweens to -1, and at -1 it
		// tweens back. At 150 or below no new patrol tween starts.
		if (transform.position.x >= 1f && lives > 150)
			iTween.MoveTo(gameObject, iTween.Hash("x", -1, "time", 1f, "easetype", iTween.EaseType.linear));
		if (transform.position.x <= -1f && lives > 150)
			iTween.MoveTo(gameObject, iTween.Hash("x", 1, "time", 1.5f, "easetype", iTween.EaseType.linear));

		fireTime -= Time.deltaTime;
		// fireTime starts at 0, so the first shot comes on the first Fire frame and then one every
		// 2 seconds.
		if (fireTime <= 0)
		{
			Instantiate(Bullet, transform.position, transform.rotation);
			fireTime = 2f;
		}

		// The "On" sprite shows during the last second before each shot, as a warning.
		if (fireTime <= 1f)
			s_bossSprite.spriteName = "Boss01On";
		else
			s_bossSprite.spriteName = "Boss01Off";
	}
	void HpCount()
	{
		// This is integer division, so 153 lives gives a bar width of 30.
		Hp.localScale = new Vector3(lives / 5, Hp.localScale.y, Hp.localScale.z);
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Bullet"))
		{
			GetComponent<AudioSource>().Play();
			Bullet bullet = other.gameObject.GetComponent<Bullet>();
			SuperBullet supr = other.gameObject.GetComponent<SuperBullet>();
			if (bullet)
				lives -= bullet.Power;
			if(supr)
				lives -= supr.Power;
		}
	}
	void Dead()
	{
		if (lives <= 0) 
		{
			s_noise.enabled = true;
			time -= Time.deltaTime;
			lives = 0;
			GetComponent<Collider>().enabled = false;
			// time starts at 0, so the first drop is immediate and the rest follow every 0.5
			// seconds until dropTimes (4 to 7, from Start) runs out.
			if (time <= 0)
			{
				SpawnPool spawnPool = PoolManager.Pools["My"];
				spawnPool.Spawn(screw, screwEmitter.position, screwEmitter.rotation);
				float ninei = Random.Range(-0.5f, 0.5f);
				// The same random offset is used for x and y, so each explosion lands on a
				// diagonal within half a unit of the boss and one unit nearer the camera.
				Vector3 explosionPos = new Vector3(transform.position.x + ninei, transform.position.y + ninei, transform.position.z - 1);
				Instantiate(BaoZha, explosionPos, transform.rotation);
				time = 0.5f;
				dropTimes--;
			}
			if (dropTimes <= 0)
			{
				float ninei = Random.Range(-0.5f, 0.5f);
				Vector3 explosionPos = new Vector3(transform.position.x + ninei, transform.position.y + ninei, transform.position.z - 1);
				Instantiate(BaoZha, explosionPos, transform.rotation);
			
				GameManager.bossSwitch = false;
				Destroy (gameObject);
			}

		}
	}
}
