/*
 * A news click raises flightFightButton to targerY with a spring ease, switches the news sprite on
 * and hides the start button. Update issues the matching move again every frame. After six
 * seconds, or on a click while the button is already at or above targerY, the button drops back to
 * its start height. The other two handlers open store pages through Application.OpenURL.
 */
using UnityEngine;

public class News : MonoBehaviour 
{
	bool isClick;
	public GameObject flightFightButton;
	public GameObject newSprite;
	public float targerY;
	public float needTime;
	private float startY;
	private float time;
	private UISprite s_newSprite;
	public GameObject startButton;

	void Start () 
	{
		startY = flightFightButton.transform.position.y;
		s_newSprite = newSprite.GetComponent<UISprite>();
	}
	
	void Update () 
	{
		if (isClick)
		{
			iTween.MoveTo(flightFightButton, iTween.Hash("y", targerY, "time", needTime, "easetype", iTween.EaseType.spring));
			s_newSprite.spriteName = "NewsOn";
			startButton.SetActive(false);
			
			time += Time.deltaTime;
			
			if (time > 6)
			{
				isClick = false;
				time = 0;
			}
		}
		
		else
		{
			iTween.MoveTo(flightFightButton, iTween.Hash("y", startY, "time", needTime, "easetype", iTween.EaseType.spring));
			s_newSprite.spriteName = "NewsOff";
			startButton.SetActive(true);
		}
	}

	void OnNewsButtonClick()
	{
		isClick = true;
		if (flightFightButton.transform.position.y >= targerY)
		{
			isClick = false;
			
			time = 0;
		}
	}
	void OnFlightFightButtonClick()
	{
		Application.OpenURL("https://store.example/app/other-game-one?ref=AFFILIATE_ID_PLACEHOLDER");
	}

	void OnLinePointsButtonClick()
	{
		Application.OpenURL("https://store.example/app/other-game-two");
	}
}
