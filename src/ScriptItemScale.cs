/*
 * Scales this object between zero and its starting size plus targerX/targerY, according to state.
 * State 1 adds the per-frame speeds until x reaches the target, sounding once; in AutoDestroy mode
 * it switches to state 0 after destroyTime seconds. State 0 shrinks x and y to 0, keeping z.
 */
using UnityEngine;



public class ScriptItemScale : MonoBehaviour {
	public enum type
	{
		NormalScale,
		AutoDestroy,
	}
	public type _type;
	private Transform myTransform;
	public int state;
	private Vector3 startSize;
	 private Vector3 targerSize;
	public float scaleSpeedX;
	public float scaleSpeedY;
	public float targerX;
	public float targerY;
	private float time;
	public float destroyTime;
    public bool scaleToSmallSound;
    private bool soundSwitch;
	void Awake(){
		myTransform = transform;
		startSize = new Vector3(0,0,myTransform.localScale.z);
		targerSize = new Vector3(myTransform.localScale.x+targerX,myTransform.localScale.y+targerY,myTransform.localScale.z);
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		this.State();
	}
	void State(){
		switch(state){
			case 0:
			  ScaleToStart();
			break;

			case 1:
			ScaleToTarger();
			  SwitchType();
			break;
			
		}			
	}
	void ScaleToTarger(){
		 myTransform.localScale+= new Vector3(scaleSpeedX,scaleSpeedY,0);
	// Only x is checked against the target; when it is reached, the whole target vector, z
	// included, is applied.
	if (myTransform.localScale.x>=targerSize.x)
	{
	 myTransform.localScale = targerSize;
	}
  if (!soundSwitch)
  {
    GetComponent<AudioSource>().Play();
    soundSwitch = true;
  }
	}
	
	void ScaleToStart(){
	  myTransform.localScale -= new Vector3(scaleSpeedX,scaleSpeedY,0);
	if (myTransform.localScale.x<=startSize.x)
	{
	 myTransform.localScale = startSize;
	}
    // With scaleToSmallSound the sound plays once on the first shrinking frame after a grow;
    // without it the flag is only rearmed.
    if (soundSwitch&&scaleToSmallSound)
    {
      GetComponent<AudioSource>().Play();
      soundSwitch = false;
    }
    if (!scaleToSmallSound)
    {
      soundSwitch = false;
    }
	}
	void SwitchType(){
		switch(_type){
			case type.AutoDestroy:
			AutoDestroy();
			break;
		}
	}
	void AutoDestroy(){
		time += Time.deltaTime;
		if (time>=destroyTime)
		{
			time = 0;
			state =0;
		}
	}
}
