/*
 * Runs a pickup in pool "My". On each enable it ensures a gravity Rigidbody and draws a random
 * spin and launch force. It pushes itself for 0.15 s unless GameManager.isCili is on, and despawns
 * below y -4. On touching the player it spawns an s_screwCount popup, adds screwCount to the game
 * total and to the saved "CoinAccount", then despawns.
 */
using UnityEngine;

public class s_screw : MonoBehaviour {
	
	Transform myTransform;
	
	float rotateX;
	
	float forceX;
	float forceY;
	float time;
	
	public int screwCount;
	
	public Transform screwCountTransform;
	
	LookAt s_lookAt;


    void Awake(){
        myTransform = transform;
		s_lookAt = GetComponent<LookAt>();
						
    }


    void Start ()
	{
		
	}
	
	void Update ()
	{
		myTransform.eulerAngles += new Vector3(rotateX * Time.deltaTime,0,0);
		
		if(myTransform.position.y <= -4){
			
			SpawnPool thisPool = PoolManager.Pools["My"];
			thisPool.Despawn(myTransform);
			// The Rigidbody is removed on every despawn, which is why OnEnable adds a new one when
			// the pickup is reused.
			Destroy(GetComponent<Rigidbody>());
			
		}
		
	}
	
	void OnEnable(){
		if(GetComponent<Rigidbody>() == null){
			gameObject.AddComponent<Rigidbody>();
		}
		GetComponent<Rigidbody>().useGravity = true;
		// The integer overload excludes the maximum, so spin is -150..149 degrees per second,
		// forceX -3..2 and forceY 10..19.
		rotateX = Random.Range(-150,150);
		
		forceX = Random.Range(-3,3);
		forceY = Random.Range(10,20);
		time = 0;
	}

    void LookAt()
    {
		if(s_lookAt.state == 1){
			GetComponent<Rigidbody>().useGravity = false;
		}else{
			GetComponent<Rigidbody>().useGravity = true;
		}
    }
	
	void FixedUpdate () {
		// While isCili is on, the timer does not advance, so any unused part of the 0.15-s push
		// resumes after it ends.
		if(!GameManager.isCili)
		{
			// Inside FixedUpdate, deltaTime is the fixed step; at 0.02 s the push is applied on 7
			// steps (0.02 to 0.14).
			time += Time.deltaTime;
			if(time < 0.15f)
			{
				GetComponent<Rigidbody>().AddForce(forceX,forceY,0);
			}
		}
	}
	
	
	void OnTriggerEnter( Collider other){
		if(other.CompareTag("Player")){
			SpawnPool thisPool = PoolManager.Pools["My"];
			Transform popup = thisPool.Spawn(screwCountTransform,myTransform.position,myTransform.rotation);
			s_screwCount s_sco = popup.GetComponent<s_screwCount>();
			// The value is set after Spawn; the popup's Update rewrites its label each frame, so
			// it shows this value.
			s_sco.score = screwCount;
            
			thisPool.Despawn(myTransform);
			Destroy(GetComponent<Rigidbody>());
			
			GameManager.AddScrew(screwCount);
			PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + screwCount);
		}
	}
}
