/*
 * Counts the player's lives, starting at one. A life is lost on touching a "DaoDan" or "DiRen"
 * trigger while PlayerSpeedUp is in state 0. At zero the code plays the death effects, marks the
 * game over and destroys the player.
 */
using UnityEngine;

public class PlayerLives : MonoBehaviour {
	
	public int lives;
	
	PlayerSpeedUp s_speedUp;

    // 提示死亡动效
    public GameObject dead;
	
	public bool RoleIsDead; //角色是否为死亡状态
	public GameObject RoleDie; //角色死亡
	public GameObject DieDiesto; //使用物件
	
	void Awake(){
		s_speedUp = GetComponent<PlayerSpeedUp>();
	}
	
	
	void Start ()
	{
		lives = 1;
	}
	
	void Update ()
	{
		Lives();
	}
	
	void Lives(){
		if(lives <= 0){
			DieDiesto.gameObject.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
			Musicmanager.instance.PlaySound (6);
			RoleDie.SetActive(true);
			Gameui.instance.IsRelivd = false;
			Gameui.instance.IsBrust = false;
			Gameui.instance.CanPause = false;
			GameManager.isGameOver = true;
			// Destroy takes effect after this frame's update, so the two lines below still run.
			GameObject.Destroy(gameObject);
			RoleIsDead = true;
			Gameui.instance.Test_Null.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
			
		}
	}
	
	void OnTriggerEnter( Collider other ){
		// Hits are ignored whenever PlayerSpeedUp's state is not 0, that is, during a dash.
		if(other.CompareTag("DaoDan") && s_speedUp.state == 0){
			lives --;
		}
		
		if(other.CompareTag("DiRen") && s_speedUp.state == 0){
			DiRenLifes s_direnLifes = other.gameObject.GetComponent<DiRenLifes>();
			// Stops the enemy that hit the player.
			s_direnLifes.moveSpeed = 0;
			lives --;
		}
	}
}
