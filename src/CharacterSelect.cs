/*
 * Each frame this highlights whichever of two characters the stored playerSwitch selects, so a
 * click shows on the next Update. The selected sprite is white with its tap hint hidden, and the
 * other is dimmed to 0.2 grey with its hint shown. A click stores the choice and plays this
 * object's AudioSource.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour 
{
	public GameObject player01;
	public GameObject player02;
	public GameObject player01Tap;
	public GameObject player02Tap;


	private UISprite s_player01;
	private UISprite s_player02;



	void Awake()
	{
		s_player01 = player01.GetComponent<UISprite>();
		s_player02 = player02.GetComponent<UISprite>();
	}


	void Start () 
	{
		
	}
	
	void Update () 
	{
		PlayerSwitch();
	}

	void PlayerSwitch()
	{
		//1P
		if(PlayerPrefs.GetInt("playerSwitch") == 0)
		{
			s_player01.color = Color.white;
			player01Tap.SetActive(false);
		}
		else
		{
			s_player01.color = new Color(0.2f, 0.2f, 0.2f);
			player01Tap.SetActive(true);
		}
		//2P
		if(PlayerPrefs.GetInt("playerSwitch") == 1)
		{
			s_player02.color = Color.white;
			
			player02Tap.SetActive(false);
		}
		else
		{
			s_player02.color = new Color(0.2f, 0.2f, 0.2f);
			
			player02Tap.SetActive(true);
		}

	}

	void OnPlayer01Click()
	{
		PlayerPrefs.SetInt("playerSwitch", 0);
		GetComponent<AudioSource>().Play();
	}

	void OnPlayer02Click()
	{
		PlayerPrefs.SetInt("playerSwitch", 1);
		GetComponent<AudioSource>().Play();
	}
}
