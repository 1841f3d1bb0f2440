/*
 * Each frame, matches a bullet sprite to the saved "player02Level" and gives the shadow sprite the
 * same name. Only levels 1 through 40 have a case, each naming "Bullet02Level" followed by the
 * two-digit level; 0, negative or higher values change nothing, so the sprite set in the scene
 * remains.
 */
using UnityEngine;

public class levelIconSwitch02 : MonoBehaviour {
	
	/// <summary>
	/// Public only for visibility; Update replaces it from PlayerPrefs on every frame, so editing
	/// it has no lasting effect.
	/// </summary>
	public int level;
	public GameObject bulletSprite;
	public GameObject shadowSprite;
	
	private UISprite s_bullet;
	private UISprite s_shadow;

	void Awake () 
	{
		// A missing UISprite on either object leaves a null reference, and the first Level call
		// then throws.
		s_bullet = bulletSprite.GetComponent<UISprite>();
		s_shadow = shadowSprite.GetComponent<UISprite>();
	}
	
	void Start () 
	{
	}
	
	void Update () 
	{
		// This key is separate from the "player01Level" key, so the two rows track their own
		// upgrades.
		level = PlayerPrefs.GetInt("player02Level");
		Level();
	}
	
	void Level()
	{
		// Level 3 selects "Bullet02Level03", and level 25 selects "Bullet02Level25"; a gap in this
		// list would leave that level showing the previous sprite.
		switch(level)
		{
			case 1:
				s_bullet.spriteName = "Bullet02Level01";
				break;
			case 2:
				s_bullet.spriteName = "Bullet02Level02";
				break;
			case 3:
				s_bullet.spriteName = "Bullet02Level03";
				break;
			case 4:
				s_bullet.spriteName = "Bullet02Level04";
				break;
			case 5:
				s_bullet.spriteName = "Bullet02Level05";
				break;
			case 6:
				s_bullet.spriteName = "Bullet02Level06";
				break;
			case 7:
				s_bullet.spriteName = "Bullet02Level07";
				break;
			case 8:
				s_bullet.spriteName = "Bullet02Level08";
				break;
			case 9:
				s_bullet.spriteName = "Bullet02Level09";
				break;
			case 10:
				s_bullet.spriteName = "Bullet02Level10";
				break;
			case 11:
				s_bullet.spriteName = "Bullet02Level11";
				break;
			case 12:
				s_bullet.spriteName = "Bullet02Level12";
				break;
			case 13:
				s_bullet.spriteName = "Bullet02Level13";
				break;
			case 14:
				s_bullet.spriteName = "Bullet02Level14";
				break;
			case 15:
				s_bullet.spriteName = "Bullet02Level15";
				break;
			case 16:
				s_bullet.spriteName = "Bullet02Level16";
				break;
			case 17:
				s_bullet.spriteName = "Bullet02Level17";
				break;
			case 18:
				s_bullet.spriteName = "Bullet02Level18";
				break;
			case 19:
				s_bullet.spriteName = "Bullet02Level19";
				break;
			case 20:
				s_bullet.spriteName = "Bullet02Level20";
				break;
			case 21:
				s_bullet.spriteName = "Bullet02Level21";
				break;
			case 22:
				s_bullet.spriteName = "Bullet02Level22";
				break;
			case 23:
				s_bullet.spriteName = "Bullet02Level23";
				break;
			case 24:
				s_bullet.spriteName = "Bullet02Level24";
				break;
			case 25:
				s_bullet.spriteName = "Bullet02Level25";
				break;
			case 26:
				s_bullet.spriteName = "Bullet02Level26";
				break;
			case 27:
				s_bullet.spriteName = "Bullet02Level27";
				break;
			case 28:
				s_bullet.spriteName = "Bullet02Level28";
				break;
			case 29:
				s_bullet.spriteName = "Bullet02Level29";
				break;
			case 30:
				s_bullet.spriteName = "Bullet02Level30";
				break;
			case 31:
				s_bullet.spriteName = "Bullet02Level31";
				break;
			case 32:
				s_bullet.spriteName = "Bullet02Level32";
				break;
			case 33:
				s_bullet.spriteName = "Bullet02Level33";
				break;
			case 34:
				s_bullet.spriteName = "Bullet02Level34";
				break;
			case 35:
				s_bullet.spriteName = "Bullet02Level35";
				break;
			case 36:
				s_bullet.spriteName = "Bullet02Level36";
				break;
			case 37:
				s_bullet.spriteName = "Bullet02Level37";
				break;
			case 38:
				s_bullet.spriteName = "Bullet02Level38";
				break;
			case 39:
				s_bullet.spriteName = "Bullet02Level39";
				break;
			// This is the last case; a level of 41 or more keeps the level-40 sprite.
			case 40:
				s_bullet.spriteName = "Bullet02Level40";
				break;
		}
		
		// Copied after the switch, whether or not a case matched, so bullet and shadow never show
		// different sprites.
		s_shadow.spriteName = s_bullet.spriteName;
	}
}
