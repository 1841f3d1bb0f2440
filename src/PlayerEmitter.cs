using UnityEngine;

/// <summary>
/// Fires the player's bullets from pool "My" on a cooldown and fades the muzzle-flash sprites after
/// each shot. While superBulletSwitch is on, it fires one super bullet per shot instead, for
/// superBulletTimeMax seconds.
/// </summary>
public class PlayerEmitter : MonoBehaviour {
	
	SpawnPool bulletPool;
	
	public Transform bullet;
	public Transform emitter01;
	public Transform emitter02;
	
	public float coolTime;
	float fireTime;
	
	public GameObject huoGuang01;
	public GameObject huoGuang02;
	
	UISprite s_huoGuang01;
	UISprite s_huoGuang02;
	
	public bool superBulletSwitch;
	float superBulletTime;
	public float superBulletTimeMax;
	
	public Transform superBullet;
	
	//----子弹提示声音-----
	bool superBulletEatSound;
	
	void Awake(){
		s_huoGuang01 = huoGuang01.GetComponent<UISprite>();
		if(huoGuang02){
			s_huoGuang02 = huoGuang02.GetComponent<UISprite>();
		}
	}
	
	void Start ()
	{
		// A key that was never saved reads as 0, and super mode then ends after its first frame.
		superBulletTimeMax = PlayerPrefs.GetFloat("superBulletTimeMax");
	}

	void Update ()
	{
		fireTime -= Time.deltaTime;
		// fireTime starts at 0, so the first shot is immediate. BulletSwitch sets coolTime before
		// it is copied here, so each wait uses the new mode's rate: 0.2 s super, 0.15 s normal.
		if(fireTime <= 0 && GameManager.speedUp < 5){
			BulletSwitch();
			s_huoGuang01.alpha = 1;
			fireTime = coolTime;
		}
		
		if(superBulletSwitch){
			// The pickup sound plays once per activation; the flag is cleared when the mode ends,
			// so the next activation plays it again.
			if(!superBulletEatSound){
				GetComponent<AudioSource>().Play();
				superBulletEatSound = true;
			}
			superBulletTime += Time.deltaTime;
			if(superBulletTime > superBulletTimeMax){
				superBulletSwitch = false;
				superBulletTime = 0;
				
				//----子弹提示声音-----
				superBulletEatSound = false;
			}
		}
		
		HuoGuang();
	}
	
	
	
	
	void BulletSwitch(){
		bulletPool = PoolManager.Pools["My"];
		if(superBulletSwitch){
			coolTime = 0.2f;
			// The super bullet comes from 0.5 above the player's own position, not from either
			// emitter.
			Vector3 generat = new Vector3(transform.position.x,transform.position.y + 0.5f,transform.position.z);
			bulletPool.Spawn(superBullet,generat,transform.rotation);
		}else{
			coolTime = 0.15f;
			bulletPool.Spawn(bullet,emitter01.position,emitter01.rotation);
			if(emitter02){
				bulletPool.Spawn(bullet,emitter02.position,emitter02.rotation);
			}
		}
	}
	
	
	void HuoGuang(){
		// Alpha falls 10 per second, so a flash set to 1 at a shot is gone in 0.1 s, before the
		// next 0.15-s shot.
		s_huoGuang01.alpha -= 10 * Time.deltaTime;
		if(huoGuang02){
			s_huoGuang02.alpha = s_huoGuang01.alpha;
		}
	}
}
