/*
 * Plays an explosion effect. Start launches the light and boom ItemScale animations, tilts the
 * boom at random and plays the sound, and pressing W replays all of it. Once the light's ItemScale
 * reaches state 2 and boom's targerTime has passed, the light sprite fades at 5 alpha per second,
 * so it is gone within 0.2 seconds.
 */
using UnityEngine;

public class cartoonBoom : MonoBehaviour {

	public int state;
	public GameObject light;
	public GameObject boom;
	private ItemScale s_light;
	private ItemScale s_boom;
	
	public GameObject lightSprite;
	private UISprite sprite_light;
	private float time;
	void Awake () 
	{
		s_light = light.GetComponent<ItemScale>();
		s_boom = boom.GetComponent<ItemScale>();
		sprite_light = lightSprite.GetComponent<UISprite>();	
	}
	
	void Start () 
	{
		s_light.state = 1;
		s_boom.state = 1;
		time = 0;
		sprite_light.alpha = 1f;
		boom.transform.eulerAngles += new Vector3(0, 0, Random.Range(-30, 30));
		GetComponent<AudioSource>().Play();
	}
	
	void Update() 
	{
		if (Input.GetKeyDown(KeyCode.W))
		{
			s_light.state = 1;
			s_boom.state = 1;
			time = 0;
			sprite_light.alpha = 1f;
			boom.transform.eulerAngles += new Vector3(0, 0, Random.Range(-30, 30));
			GetComponent<AudioSource>().Play();
		}
		if (s_light.state == 2)
		{
			time += Time.deltaTime;
			if (time > s_boom.targerTime)
			{
				sprite_light.alpha -=  5 * Time.deltaTime;				
			}
		}
	}
}
