/*
 * Pops this object's scale up and back when isStart is set. While isStart is true it plays its
 * AudioSource once, grows to twice the starting x, holds there just over a second, then clears
 * isStart. Otherwise it shrinks at half speed back to the starting size.
 */
using UnityEngine;

public class BestCount : MonoBehaviour
{
    private Transform myTransform;
    private float startScale;
    public bool isStart;
    public float speed;
    private float time;
    private bool soundSwitch;
   void Awake()
   {
      myTransform = transform;
      startScale = myTransform.localScale.x;
   }
   void Start()
   {
       soundSwitch = false;
   }
	void Update()
	{
        if (isStart)
        {
            if (!soundSwitch)
            {
                GetComponent<AudioSource>().Play();
                soundSwitch = true;
            }
            // Growth is per frame, not per second: with startScale 1 and speed 0.05 the peak of 2
            // is reached after 20 frames.
            myTransform.localScale += new Vector3(speed,speed,0);
            if (myTransform.localScale.x>= startScale*2)
            {
                myTransform.localScale = new Vector3(startScale*2,startScale*2,0);
                time+=Time.deltaTime;
                if (time>1)
                {
                    isStart = false;
                    time = 0;
                }
            }
        }
        else
        {
            myTransform.localScale -= new Vector3(speed/2, speed / 2, 0);
            if (myTransform.localScale.x <= startScale)
            {
                myTransform.localScale = new Vector3(startScale,startScale, 0);
            }
        }
	}
}
