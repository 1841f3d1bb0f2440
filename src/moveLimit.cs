/*
 * Keeps this object inside the horizontal screen area of the camera named CharCamera. Each frame
 * it projects its position to screen space and, when it is at or past either side edge, moves it
 * 0.3 world units back inside.
 */
using UnityEngine;

public class moveLimit : MonoBehaviour
{
  private Transform myTransform;
  public  Vector3 iphone5Mix;
  public  Vector3 iphone5Max;
  public  Vector3 iphone4Mix;
  public  Vector3 iphone4Max;
  public  Vector3 ipadMix;
  public  Vector3 ipadMax;
  private  float mixPosX;
  private  float maxPosX;
  private  float mixPosY;
  private  float maxPosY;

  private GameObject charCamera;
  private Camera s_charCamera;
  private Vector3 screenPos;
  
  void Awake()
  {
    myTransform = transform;
    charCamera = GameObject.Find("CharCamera");
    s_charCamera = charCamera.GetComponent<Camera>();
  }
  // Use this for initialization
  void Start()
  {
   
  }

  // Update is called once per frame
  void Update()
  {
    this.MoveLimit();
  }
  void MoveLimit()
  {
    screenPos = s_charCamera.WorldToScreenPoint(myTransform.position);
    if (screenPos.x>=Screen.width)
    {
      // Converting the same screen point back gives the current world x, so the object steps 0.3
      // inward on each frame it stays out, for example from 2.5 to 2.2.
      Vector3 pos = s_charCamera.ScreenToWorldPoint(screenPos);
      myTransform.position = new Vector3(pos.x-0.3f,myTransform.position.y,myTransform.position.z);
      Debug.Log(pos);
    }
    if (screenPos.x<=0)
    {
      Vector3 pos = s_charCamera.ScreenToWorldPoint(screenPos);
      myTransform.position = new Vector3(pos.x+0.3f,myTransform.position.y,myTransform.position.z);
      Debug.Log(pos);
    }
     
       
  }
}
