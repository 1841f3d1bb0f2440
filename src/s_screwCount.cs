/*
 * Shows a pooled "+N" popup. Each frame it writes score into its child label and despawns itself
 * after 2 seconds. On each enable it sets ItemScale state 1 and resets its rotation.
 */
using UnityEngine;

public class s_screwCount : MonoBehaviour {

	UILabel uiLabel;
	public int score;
	
	ItemScale s_scale;
	
	float time;
	
	Transform myTransform;
	
	void Awake(){
		uiLabel = GetComponentInChildren<UILabel>();
		s_scale = GetComponent<ItemScale>();
		
		myTransform = transform;
	}

	void Start ()
	{
	}
	
	void Update ()
	{
		uiLabel.text = "+" + score.ToString();
		
		time += Time.deltaTime;
		if(time > 2){
			SpawnPool thisPool = PoolManager.Pools["My"];
			thisPool.Despawn(myTransform);
			// Resetting time lets a reused popup live another full 2 seconds.
			time = 0;
		}
	}
	
	
	
	void OnEnable(){
		s_scale.state = 1;
		myTransform.localRotation = Quaternion.identity;
		// Pulled to z -0.3 on every spawn, reuses from the pool too.
		myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y,-0.3f);
		
	}
}
