/*
 * Plays the player's death effect. On wake it picks the current role's mech sprite and enables
 * Noise on the "Middle" object. Half a second later it spawns Dead01 in its place and destroys
 * itself.
 */
using UnityEngine;

public class PlayerDead : MonoBehaviour {
	
	public GameObject playerSprite;
	public GameObject Dead01;
	
	string[] roleName = new string[]{"mech0","mech1","mech2","mech3","mech4"};
	
	UISprite s_player;
	
	int state;
	float time;
	GameObject middle;
	Noise s_middle;
	
	void Awake(){
		s_player = playerSprite.GetComponent<UISprite>();
		middle = GameObject.Find("Middle");
		s_middle = middle.GetComponent<Noise>();
		// CurrentRoles counts from 1, so role 1 shows "mech0" and role 5 shows "mech4".
		s_player.spriteName = roleName[MainPanel.instance.CurrentRoles - 1];
	}
	
	
	void Start ()
	{
		s_middle.enabled = true;
	}
	
	void Update ()
	{
		State();
		Dead();
	}
	
	void State()
	{
		
	}
	
	void Dead(){
		time += Time.deltaTime;
		if(time > 0.5f){
			GameObject.Instantiate(Dead01,transform.position,transform.rotation);
			GameObject.Destroy(gameObject);
		}
	}
}
