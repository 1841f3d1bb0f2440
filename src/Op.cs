/*
 * Fades a child sprite in (state 1) or out (state 0) at speed alpha units per second, starting
 * invisible and clamped to 0..1; with speed 2 a full fade takes half a second.
 */
using UnityEngine;

public class Op : MonoBehaviour {
	private UISprite uiSprite;
	public int state;
	public float speed;
	void Awake(){
		uiSprite = GetComponentInChildren<UISprite>();
	}
	void Start(){
		uiSprite.alpha = 0;
	}
	void Update(){
		State();
	}
	void State(){
		switch(state){
			case 0:
			 Zero();
			break;

			case 1:
			One();
			break;
		}
	}
	void Zero(){
		uiSprite.alpha -= speed*Time.deltaTime;
		if(uiSprite.alpha<=0){
			uiSprite.alpha=0;
		}
	}
	void One(){
		uiSprite.alpha += speed*Time.deltaTime;
		if(uiSprite.alpha>=1){
			uiSprite.alpha=1;
		}
	}
}
