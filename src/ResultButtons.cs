/*
 * Moves the result buttons according to state, which Result sets to 1 when counting ends. State 1
 * rises moveSpeed per frame until y reaches 95% of needPosY. State 2 drifts down at half speed and
 * clamps to needPosY, and state 0 slides back down to the starting y.
 */
using UnityEngine;

public class ResultButtons : MonoBehaviour
{
  public int state;
  private Transform myTransform;
  private float startPosY;
  private float needPosY;
  public float targerPosY;
  public float moveSpeed;
	// Use this for initialization
  void Awake()
  {
    myTransform = transform;
  }
	void Start ()
  {
    startPosY = myTransform.position.y;
    needPosY = startPosY + targerPosY;
	}
	
	// Update is called once per frame
	void Update ()
  {
    this.State();
	}
  void State()
  {
    switch (state)
    {
      case 0:
        this.MoveBack();
        break;

      case 1:
        this.MoveDown();
        break;

      case 2:
        this.Stop();
        break;
    }
  }
  void MoveBack()
  {
    myTransform.Translate(0, -moveSpeed, 0);
    if (myTransform.position.y <= startPosY)
    {
      myTransform.position = new Vector3(myTransform.position.x, startPosY, myTransform.position.z);
    }
  }
  void MoveDown()
  {
    myTransform.Translate(0, +moveSpeed, 0);
    // With needPosY 4, rising stops at 3.8; since that is below 4, Stop snaps the buttons to 4 on
    // its first frame.
    if (myTransform.position.y >= needPosY*0.95f)
    {
      state = 2;
    }
  }
  void Stop()
  {
    myTransform.Translate(0, -moveSpeed*0.5f, 0);
    if (myTransform.position.y <= needPosY)
    {
      myTransform.position = new Vector3(myTransform.position.x, needPosY, myTransform.position.z);
    }
  }
}
