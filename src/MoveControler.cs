/*
 * Each frame compares this object's x with the x of the object tagged "Player" and drives that
 * object's PlayerMove. Beyond Distance on either side it sets a left or right move state. Inside
 * it, the code counts time and sets isNormal once the object has stayed within range for over 0.2
 * seconds.
 */
using UnityEngine;

public class MoveControler : MonoBehaviour {
	
	GameObject player;
	Transform playerTransform;
	PlayerMove playerMove;
	Transform myTransform;
	
	
	float distance;
	
	float testTime;
	
	public float Distance;
	
	void Awake(){
		player = GameObject.FindGameObjectWithTag("Player");
		playerTransform = player.transform;
		playerMove = player.GetComponent<PlayerMove>();
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Overwrites any inspector value, so the dead zone is always ±0.15 around the player at
		// run time.
		Distance = 0.15f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		DistanceSetup();
	}
	
	void DistanceSetup(){
		if(player){
			distance = myTransform.position.x - playerTransform.position.x;
		}
		
		if(distance < - Distance){
			playerMove._state = PlayerMove.state.moveLeft;
			testTime = 0;
		}
		
		if(distance > Distance){
			playerMove._state = PlayerMove.state.moveRight;
			testTime = 0;
		}
		
		// A distance exactly equal to ±Distance matches none of the three branches, so testTime
		// and isNormal keep their last values.
		if(distance > - Distance && distance < Distance){
			testTime += Time.deltaTime;
			if(testTime > 0.2f){
				playerMove.isNormal = true;
			}else{
				playerMove.isNormal = false;
			}
		}
	}
}
