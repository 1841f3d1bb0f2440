using UnityEngine;

public class BlackGround : MonoBehaviour
{
	/// <summary>
	/// 脚本调用
	/// </summary>
	private ItemScale s_scale;
	private UISprite uiSprite;
	/// <summary>
	/// 跳转计时器
	/// </summary>
	private  float time;
	public bool isCancelPasue;
	void Awake(){
		s_scale = GetComponent<ItemScale>();
		uiSprite = GetComponentInChildren<UISprite>();
	}
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
		this.ChangeAlpha();
		this.GameOverLoad();
	}
	/// <summary>
	/// 开幕闭幕
	/// </summary>
	void ChangeAlpha(){
        // State 2 of ItemScale darkens the screen to 0.85 alpha, and pauses the game unless
        // isCancelPasue is set.
        if (s_scale.state==2)
		{
          uiSprite.alpha +=0.1f;
          if (uiSprite.alpha>=0.85f)
          {
              if (!isCancelPasue)
              {
                  Time.timeScale = 0;
              }
          uiSprite.alpha = 0.85f;
     	  }
		}
		if(s_scale.state ==0)
		{
		  // Resets the time scale so a pause from the darkening never outlasts the fade out.
		  Time.timeScale = 1;
		  uiSprite.alpha -=0.1f;
		  if (uiSprite.alpha<=0)
		  {
			  uiSprite.alpha = 0;
		  }
		}
	}
	/// <summary>
	/// 跳转
	/// </summary>
	void GameOverLoad()
	{
		if (GameManager.isGameOver)
		{
           time +=Time.deltaTime;
		// After game over waits 0.8 seconds, then sets ItemScale to state 1; the timer repeats, so
		// state is set again every 0.8 seconds.
		if (time>0.8f)
		{
			s_scale.state =1;
			time = 0;
		}
		}
	}
}
