/*
 * Moves a pooled bullet up each frame. It returns the bullet to the SpawnPool named poolName when
 * it passes destroyPosY or hits an object tagged DiRen, and a hit passes Power to
 * DiRenLifes.SubLive. Awake picks the sprite from the current role and its saved Prop1 count,
 * Start turns that count into Power, and Update keeps the shadow sprite matching the bullet.
 * MainPanel.instance and Data.instance must exist by then.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	public enum type {player01,player01_L,player01_R,player02,player02_small}
	public type _type;

	public int level;
	private Transform Mytransform;
	public float moveSpeed;
	public float destroyPosY;
	public string poolName;
	private SpawnPool thisPool;
	public int Power;

	public GameObject bulletSprite;
	public GameObject shadowSprite;

	private UISprite s_bullet;
	private UISprite s_shadow;

	//老版本的子弹图片数组
	public string[] bulletNames;
	private string prop1Key ;

	//新版本子弹图片数组
	private string[,] Newbulletnames = {{ "BulletLevel01", "BulletLevel03", "BulletLevel02" ,"BulletLevel04","BulletLevel09"},
										{ "BulletLevel11", "BulletLevel13", "BulletLevel12" ,"BulletLevel14","BulletLevel19"},
										{ "BulletLevel16", "BulletLevel18", "BulletLevel20" ,"BulletLevel24","BulletLevel35"},
										{ "BulletLevel26", "BulletLevel28", "BulletLevel32" ,"BulletLevel34",string.Empty},
										{ "BulletLevel37", "BulletLevel39", "BulletLevel40",  string.Empty, string.Empty} };

	//新版本子弹攻击力数组
	private int[] attackbulletArray = {5,6,7,8,9,10,12,15,16,18,20,22,25,28,31,35 };




	void Awake () {
		prop1Key = "Role" + MainPanel.instance.CurrentRoles + "_Prop1";
		Mytransform = transform;
		s_bullet = bulletSprite.GetComponent<UISprite> ();
		s_shadow = shadowSprite.GetComponent<UISprite> ();

		int propCount = PlayerPrefs.GetInt (prop1Key);

		// The row is the role minus one. Counts 0 and 1 both pick column 0, and a count n above 0
		// picks column n-1, so role 2 with count 3 gives BulletLevel12.
		if (propCount == 0) {
			s_bullet.spriteName = Newbulletnames [MainPanel.instance.CurrentRoles - 1, propCount];
		} else {
			s_bullet.spriteName = Newbulletnames [MainPanel.instance.CurrentRoles - 1, propCount-1];
		}
	}

	void Start () {
		SwitchType ();
	}


	/// <summary>
	/// Indexes attackbulletArray by the saved Prop1 count plus the role's InitialLevel entry: count
	/// 2 plus level 3 gives index 5, so Power is 10. The sum must stay within the array's 16
	/// entries.
	/// </summary>
	void SwitchType ()
	{
		//根据当前子弹等级来的攻击力
		Power = attackbulletArray [PlayerPrefs.GetInt (prop1Key)+Data.instance.InitialLevel[(MainPanel.instance.CurrentRoles-1),0]];

	}
	

	void Update () {
		MoveSpeed ();
		Level ();
	
	}

	void MoveSpeed ()
	{
		Mytransform.Translate (0, moveSpeed * Time.deltaTime, 0);
		if (Mytransform.position.y >= destroyPosY) {
			thisPool = PoolManager.Pools [poolName];
			thisPool.Despawn (Mytransform);
		}
	}

	void Level ()
	{
		// Copied every frame, so the shadow follows any later change to the bullet sprite.
		s_shadow.spriteName = s_bullet.spriteName;
	}

	void OnTriggerEnter (Collider other)
	{

		if (other.CompareTag("DiRen")) 
		{
			DiRenLifes  enemy = other.gameObject.GetComponent<DiRenLifes> ();
			if (enemy) {
				enemy.SubLive (Power);
			}

			// The bullet is despawned on any DiRen hit, whether or not a DiRenLifes component was
			// found.
			thisPool = PoolManager.Pools [poolName];
			thisPool.Despawn (Mytransform);
		}
	}



}
