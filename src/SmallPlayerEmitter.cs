/*
 * Fires one pooled bullet from its emitter into pool "My" every coolTime seconds. It pauses while
 * GameManager.speedUp is 5 or more, as during a dash.
 */
using UnityEngine;

public class SmallPlayerEmitter : MonoBehaviour {
	
	float time;
	
	public float coolTime;
	
	public Transform bullet;
	
	public Transform emitter;
	
	SpawnPool spawnPool;
	
	void Start () {
	
	}
	
	void Update () {
		time -= Time.deltaTime;
		if(time <= 0 && GameManager.speedUp < 5){
			spawnPool = PoolManager.Pools["My"];
			spawnPool.Spawn(bullet,emitter.position,emitter.rotation);
			time = coolTime;
		}
	}
}
