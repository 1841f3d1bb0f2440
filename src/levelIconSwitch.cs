/*
 * Each frame, sets a bullet sprite to the art for the saved "player01Level" and copies that sprite
 * name to a shadow sprite. Levels 1 to 40 map to "BulletLevel" plus the level padded to two
 * digits; any other value, including 0 on a fresh save, leaves the current sprite in place.
 */
using UnityEngine;

public class levelIconSwitch : MonoBehaviour {
	
	/// <summary>
	/// Although public, this is overwritten in every Update, so a value set in the Inspector lasts
	/// only until the first frame.
	/// </summary>
	public int level;
	public GameObject bulletSprite;
	public GameObject shadowSprite;
	private UISprite s_bullet;
	private UISprite s_shadow;

	void Awake () 
	{
		// Both objects need a UISprite; otherwise the reference stays null and Level throws when
		// it sets spriteName.
		s_bullet = bulletSprite.GetComponent<UISprite>();
		s_shadow = shadowSprite.GetComponent<UISprite>();
	}
	
	void Start () 
	{
	}
	
	void Update () 
	{
		// Reading the key every frame lets an upgrade saved elsewhere appear here without a
		// refresh call.
		level = PlayerPrefs.GetInt("player01Level");
		Level();
	}
	
	void Level()
	{
		// Each case name is the level padded to two digits: 7 gives "BulletLevel07", and 40 gives
		// "BulletLevel40".
		switch(level)
		{
			case 1:
				s_bullet.spriteName = "BulletLevel01";
				break;
			case 2:
				s_bullet.spriteName = "BulletLevel02";
				break;
			case 3:
				s_bullet.spriteName = "BulletLevel03";
				break;
			case 4:
				s_bullet.spriteName = "BulletLevel04";
				break;
			case 5:
				s_bullet.spriteName = "BulletLevel05";
				break;
			case 6:
				s_bullet.spriteName = "BulletLevel06";
				break;
			case 7:
				s_bullet.spriteName = "BulletLevel07";
				break;
			case 8:
				s_bullet.spriteName = "BulletLevel08";
				break;
			case 9:
				s_bullet.spriteName = "BulletLevel09";
				break;
			case 10:
				s_bullet.spriteName = "BulletLevel10";
				break;
			case 11:
				s_bullet.spriteName = "BulletLevel11";
				break;
			case 12:
				s_bullet.spriteName = "BulletLevel12";
				break;
			case 13:
				s_bullet.spriteName = "BulletLevel13";
				break;
			case 14:
				s_bullet.spriteName = "BulletLevel14";
				break;
			case 15:
				s_bullet.spriteName = "BulletLevel15";
				break;
			case 16:
				s_bullet.spriteName = "BulletLevel16";
				break;
			case 17:
				s_bullet.spriteName = "BulletLevel17";
				break;
			case 18:
				s_bullet.spriteName = "BulletLevel18";
				break;
			case 19:
				s_bullet.spriteName = "BulletLevel19";
				break;
			case 20:
				s_bullet.spriteName = "BulletLevel20";
				break;
			case 21:
				s_bullet.spriteName = "BulletLevel21";
				break;
			case 22:
				s_bullet.spriteName = "BulletLevel22";
				break;
			case 23:
				s_bullet.spriteName = "BulletLevel23";
				break;
			case 24:
				s_bullet.spriteName = "BulletLevel24";
				break;
			case 25:
				s_bullet.spriteName = "BulletLevel25";
				break;
			case 26:
				s_bullet.spriteName = "BulletLevel26";
				break;
			case 27:
				s_bullet.spriteName = "BulletLevel27";
				break;
			case 28:
				s_bullet.spriteName = "BulletLevel28";
				break;
			case 29:
				s_bullet.spriteName = "BulletLevel29";
				break;
			case 30:
				s_bullet.spriteName = "BulletLevel30";
				break;
			case 31:
				s_bullet.spriteName = "BulletLevel31";
				break;
			case 32:
				s_bullet.spriteName = "BulletLevel32";
				break;
			case 33:
				s_bullet.spriteName = "BulletLevel33";
				break;
			case 34:
				s_bullet.spriteName = "BulletLevel34";
				break;
			case 35:
				s_bullet.spriteName = "BulletLevel35";
				break;
			case 36:
				s_bullet.spriteName = "BulletLevel36";
				break;
			case 37:
				s_bullet.spriteName = "BulletLevel37";
				break;
			case 38:
				s_bullet.spriteName = "BulletLevel38";
				break;
			case 39:
				s_bullet.spriteName = "BulletLevel39";
				break;
			// 40 is the highest case, so a saved level above it matches nothing and keeps the
			// level-40 sprite.
			case 40:
				s_bullet.spriteName = "BulletLevel40";
				break;
		}
		
		// This runs even when no case matched, so the shadow always mirrors whatever the bullet
		// sprite currently shows.
		s_shadow.spriteName = s_bullet.spriteName;
	}
}
