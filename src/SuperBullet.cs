/*
 * Moves a pooled projectile up at moveSpeed per second and despawns it into pool poolName at
 * destroyPosY. On touching a "DiRen" trigger that has DiRenLifes, it calls SubLive with Power.
 */
using UnityEngine;

public class SuperBullet : MonoBehaviour {
	
	Transform Mytransform;
	
	public float moveSpeed;
	public float destroyPosY;
	
	public string poolName;
	SpawnPool thisPool;
	
	public int Power;
	
	
	void Awake(){
		Mytransform = transform;
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		MoveSpeed();
	}
	
	void MoveSpeed(){
		Mytransform.Translate(0,moveSpeed * Time.deltaTime,0);
		if(Mytransform.position.y >= destroyPosY){
			thisPool = PoolManager.Pools[poolName];
			thisPool.Despawn(Mytransform);
		}
	}
	
	void OnTriggerEnter( Collider other ){
		if(other.CompareTag("DiRen")){
			DiRenLifes s_diRenLifes = other.gameObject.GetComponent<DiRenLifes>();
			// A hit does not despawn the bullet, so it can damage several enemies in its path.
			if(s_diRenLifes){
				s_diRenLifes.SubLive(Power);
			}
		}
	}
}
