/*
 * Each frame, shows the owned or not-owned sprite for one item, depending on whether its saved
 * PlayerPrefs value is zero. For the first two enum values it also shows or hides the optional
 * smallPlayer object.
 */
using UnityEngine;

public class SmallPlayerSpriteSwitch : MonoBehaviour 
{
	/// <summary>
	/// Each value is also the exact PlayerPrefs key its case reads.
	/// </summary>
	public enum state
	{
		player01Bullet_L, player01Bullet_R, player02Bullet_small
	}
	
	public state _state;
	
	public string getIt;
	public string unGetIt;
	
	private UISprite uiSprite;
	
	public GameObject smallPlayer;

	void Awake()
	{
		uiSprite = GetComponent<UISprite>();
	}
	
	void Start () 
	{
	
	}
	
	void Update ()
	{
		State();	
	}
	
	void State()
	{
		switch(_state)
		{
			case state.player01Bullet_L:
			
				// A missing key reads as 0, so a fresh save shows unGetIt and hides smallPlayer.
				if(PlayerPrefs.GetInt("player01Bullet_L") == 0)
				{
					uiSprite.spriteName = unGetIt;
					if(smallPlayer)
					{
						smallPlayer.SetActive(false);
					}
				}
				else
				{
					uiSprite.spriteName = getIt;
					if(smallPlayer)
					{
						smallPlayer.SetActive(true);
					}
				}
				
				break;
				
				
			case state.player01Bullet_R:
			
				if(PlayerPrefs.GetInt("player01Bullet_R") == 0)
				{
					uiSprite.spriteName = unGetIt;
					if(smallPlayer)
					{
						smallPlayer.SetActive(false);
					}
				}
				else
				{
					uiSprite.spriteName = getIt;
					if(smallPlayer)
					{
						smallPlayer.SetActive(true);
					}
				}
				break;
				
							
			// This case never touches smallPlayer, even when one is assigned.
			case state.player02Bullet_small:
			
				if(PlayerPrefs.GetInt("player02Bullet_small") == 0)
				{
					uiSprite.spriteName = unGetIt;
				}
				else
				{
					uiSprite.spriteName = getIt;
				}
				
				break;
			
		}
	}
}
