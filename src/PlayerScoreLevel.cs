/*
 * Tracks a score-multiplier level that rises on touching "ScoreLevel" triggers. Each frame it maps
 * state 0–3 to GameManager.scoreLevel 1–4 and to a badge sprite. The badge is hidden at 0, and
 * state is capped at GameManager.scoreLevelMax.
 */
using UnityEngine;

public class PlayerScoreLevel : MonoBehaviour {

    public int state;
	
	public GameObject scoreLevelRoot;
	ItemScale s_scoreLevelRoot;
	
	public GameObject scoreLevelSprite;
	UISprite s_scoreLevelSprite;
	
	void Awake(){
		s_scoreLevelRoot = scoreLevelRoot.GetComponent<ItemScale>();
		s_scoreLevelSprite = scoreLevelSprite.GetComponent<UISprite>();
	}
	
	void Start () {
		state = 0;
	}
	
	void Update () {
		// State runs before StateLimit. With a cap of 3, a pickup at 3 raises state to 4, which
		// matches no case and leaves scoreLevel at 4 until it is clamped back to 3.
		State();
		StateLimit();
	}
	
	void StateLimit(){
		// With scoreLevelMax 2, state stays at 2 and scoreLevel at 3.
		if(state >= GameManager.scoreLevelMax){
			state = GameManager.scoreLevelMax;
		}
		
		if(state == 0){
			scoreLevelSprite.SetActive(false);
		}else{
			scoreLevelSprite.SetActive(true);
		}
	}
    void State()
    {
        switch (state)
        {
            case 0:
				GameManager.scoreLevel = 1;
                break;

            case 1:
				s_scoreLevelSprite.spriteName = "ScoreLevel01";
				GameManager.scoreLevel = 2;
                break;
			
			case 2:
				s_scoreLevelSprite.spriteName = "ScoreLevel02";
				GameManager.scoreLevel = 3;
				break;
			
			case 3:
				s_scoreLevelSprite.spriteName = "ScoreLevel03";
				GameManager.scoreLevel = 4;
				break;
        }
    }
	
	void OnTriggerEnter( Collider other ){
		if(other.CompareTag("ScoreLevel")){
			state ++;
			// Sets the root's ItemScale state to 1 on every pickup, including pickups past the
			// cap.
			s_scoreLevelRoot.state = 1;
		}
	}
}
