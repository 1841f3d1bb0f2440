/*
 * Moves the player sideways with the A and D keys, shows the matching sprite and copies the sprite
 * name onto a shadow. Each Update first acts on _state, then KeySetup rewrites it. A state written
 * by another script, such as MoveControler, is acted on at the next State call before the keys
 * replace it.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour {
	
	public string playerNormal;
	public string playerLeft;
	public string playerRight;
	
	Transform myTransform;
	
	public float moveSpeed;

    public GameObject playerSprite;
    public GameObject shadowSprite;

    UISprite sprite_player;
    UISprite sprite_shadow;
	
	


    public enum state
    {
        moveLeft, moveRight, stay
    }
    public state _state = state.stay;


    public bool isNormal;
	
	void Awake(){
		myTransform = transform;
		sprite_player = playerSprite.GetComponent<UISprite>();
		sprite_shadow = shadowSprite.GetComponent<UISprite>();
	}
	
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		State();
		KeySetup();
	}


    void State()
    {
        // This copy runs before the switch below changes the player sprite, so the shadow shows
        // the previous frame's sprite.
        sprite_shadow.spriteName = sprite_player.spriteName;

        switch (_state)
        {
            case state.stay:
                Stay();
                break;

            case state.moveLeft:
                moveLeft();
                break;

            case state.moveRight:
                moveRight();
                break;
        }
		
		
    }


    void Stay()
    {
		// Without isNormal, staying keeps the last left or right sprite.
		if(isNormal){
			sprite_player.spriteName = playerNormal;
		}
    }
	
	void moveLeft(){
		myTransform.Translate(-moveSpeed * Time.deltaTime,0,0);
		sprite_player.spriteName = playerLeft;
	}
	
	void moveRight(){
		myTransform.Translate(moveSpeed * Time.deltaTime,0,0);
		sprite_player.spriteName = playerRight;
	}
	
	void KeySetup(){
		// Reset to stay every frame, so movement lasts only while a key is held.
		_state = state.stay;
		
		if(Input.GetKey("a")){
			_state = state.moveLeft;
		}
		
		// D is checked after A, so holding both moves right.
		if(Input.GetKey("d")){
			_state = state.moveRight;
		}
	}
}
