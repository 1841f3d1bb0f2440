/*
 * Reads a saved preference to decide whether the second player's gun is on. Each frame it writes
 * three sprite names into PlayerMove_LeftRight. While the gun is on, it also fires two pooled
 * bullets from two emitters every 0.3 seconds.
 */
using UnityEngine;

public class Player02Gun : MonoBehaviour {
	
	public GameObject player;
	PlayerMove_LeftRight s_playerMove;
	
	public int state;
	
	public Transform Bullet;
	public Transform emitter01;
	public Transform emitter02;
	
	float time;
	
	void Awake(){
		s_playerMove = player.GetComponent<PlayerMove_LeftRight>();
	}
	
	
	void Start ()
	{
		// Any stored count of 1 or more turns the gun on; a missing key reads as 0 and leaves it
		// off.
		if(PlayerPrefs.GetInt("player02Bullet_small") >= 1){
			state = 1;
		}else{
			state = 0;
		}
	}
	
	void Update ()
	{
		State();
	}


    void State()
    {
        switch (state)
        {
            case 0:
                GunDisable();
                break;

            case 1:
                GunEnable();
                break;
        }
    }


    void GunDisable()
    {
		s_playerMove.sprite_Normal = "Player02Normal";
		s_playerMove.sprite_Right = "Player02Right";
		s_playerMove.sprite_Left = "Player02Left";
    }

    void GunEnable()
    {
		s_playerMove.sprite_Normal = "Player0202Normal";
		s_playerMove.sprite_Right = "Player0202Right";
		s_playerMove.sprite_Left = "Player0202Left";
		
		
		// time starts at 0, so the first shot comes on the first enabled frame. While
		// GameManager.speedUp is 2 or more, no shot fires but time keeps falling below zero, so a
		// shot follows as soon as speedUp drops.
		time -= Time.deltaTime;
		if(time <= 0 && GameManager.speedUp < 2){
			SpawnPool bulletPool = PoolManager.Pools["My"];
			bulletPool.Spawn(Bullet,emitter01.position,emitter01.rotation);
			bulletPool.Spawn(Bullet,emitter02.position,emitter02.rotation);
			
			time = 0.3f;
		}
		
    }
}
