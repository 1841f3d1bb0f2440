/*
 * Slides a distance label in, holds it and slides it out, driven by state, which other code sets.
 * State 0 parks it at its starting x and rearms the sound. State 1 tweens it to x 0 with a sound
 * and switches to 2 two seconds after arriving. State 2 tweens it to x 4 and then returns to 0.
 */
using UnityEngine;

public class MiWarning : MonoBehaviour {
	public int state;
	private float startPosX;
	private float time;
	private UILabel uiLabel;
	/// <summary>
	/// 表现距离
	/// </summary>
	public float targerCount;
    private bool soundSwitch;
	void Awake(){
		uiLabel = GetComponent<UILabel>();
	}
	// Use this for initialization
	void Start () {
		startPosX = transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		this.State();
		uiLabel.text = targerCount.ToString("0")+"[ffffff]M";
	}
	void State(){
		switch (state)
		{
			case 0:
			soundSwitch = false;
			transform.position = new Vector3(startPosX,transform.position.y,transform.position.z);
			break;
			
			case 1:
			MoveTo();
			break;
			
			case 2:
			this.MoveFar();
			break;
		}
	}
	void MoveTo(){
		// The tween is restarted every frame while in this state, each time aiming at x 0 over
		// half a second.
		iTween.MoveTo(gameObject,iTween.Hash("x",0,
		                                               "time",0.5f));
        if (!soundSwitch)
        {
            GetComponent<AudioSource>().Play();
            soundSwitch = true;
        }
		if (transform.position.x>=0)
		{
			time += Time.deltaTime;
			if (time>2)
			{
				state = 2;
				time=0;	
			}
		}
	}
	void MoveFar()
	{
		iTween.MoveTo(gameObject,iTween.Hash("x",4,
		                                     "time",0.5f));
		if (transform.position.x>=4)
		{
			state =0;
		}
	}
}
