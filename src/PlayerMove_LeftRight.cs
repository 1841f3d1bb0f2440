/*
 * Lets the player drag this object left and right with EasyTouch, clamped to the screen width.
 * Awake activates the flying model for the current role, and Start turns the right screen edge
 * into a world x bound. The drag handler, subscribed while the object is enabled, moves only x and
 * keeps the shadow sprite's name in step with the main sprite.
 */
using UnityEngine;

public class PlayerMove_LeftRight : MonoBehaviour
{
  private Vector3 startPos;
  private GameObject mainCamera;
  private Camera s_mainCamera;
  private Vector3 limitPos;
  public GameObject sprite;
  public GameObject shadowSprite;
  private UISprite s_sprite;
  private UISprite s_shadowSprite;
  public string sprite_Left;
  public string sprite_Right;
  public string sprite_Normal;
  private string[] roleName = new string[]{"mech0","mech1","mech2","mech3","mech4"};
  public GameObject[] RoleFly;


  void Awake()
  {
    mainCamera = GameObject.Find("MainCamera");
    s_mainCamera = mainCamera.GetComponent<Camera>();
    s_sprite = sprite.GetComponent<UISprite>();
    s_shadowSprite = shadowSprite.GetComponent<UISprite>();
    // CurrentRoles counts from 1, so role 1 turns on RoleFly[0].
    RoleFly[MainPanel.instance.CurrentRoles - 1].SetActive(true);

  }

	// Use this for initialization
	void Start ()
  {
    Vector3 ve = new Vector3(Screen.width,0,0);
    // The left bound is the negative of this x, so the clamp assumes the camera view is centred on
    // world x 0.
    limitPos = s_mainCamera.ScreenToWorldPoint(ve);
    Debug.Log(limitPos);

	}
	
  void OnEnable()
  {
    EasyTouch.On_Drag += HandleEasyTouchOn_Drag;
    EasyTouch.On_DragStart += HandleEasyTouchOn_DragStart;
    EasyTouch.On_DragEnd += HandleEasyTouchOn_DragEnd;
  }
  void HandleEasyTouchOn_DragEnd (Gesture gesture)
  {
    if (sprite)
    {
    }
  }
  void HandleEasyTouchOn_DragStart (Gesture gesture)
  {
  }
  void OnDisable()
  {
    EasyTouch.On_Drag -= HandleEasyTouchOn_Drag;
    EasyTouch.On_DragStart -= HandleEasyTouchOn_DragStart;
    EasyTouch.On_DragEnd -= HandleEasyTouchOn_DragEnd;
  }
  void OnDestroy()
  {
    EasyTouch.On_Drag -= HandleEasyTouchOn_Drag;
    EasyTouch.On_DragStart -= HandleEasyTouchOn_DragStart;
    EasyTouch.On_DragEnd -= HandleEasyTouchOn_DragEnd;
  }
  void HandleEasyTouchOn_Drag(Gesture gesture)
  {
    
    // Only a drag whose picked object is this one moves it.
    if(gesture.pickObject == gameObject)
    {
      Vector3 pos = gesture.GetTouchToWordlPoint(5);
      float posX = pos.x;
      Vector3 targerPos = new Vector3(posX,transform.position.y,transform.position.z);
      Vector3 limitedPos = targerPos;
      // With limitPos.x at 3, a touch at x 4.2 puts the object at 3 and a touch at -5 puts it at
      // -3.
      if (limitedPos.x>= limitPos.x)
      {
        limitedPos = new Vector3(limitPos.x,limitedPos.y,limitedPos.z);
      }
      if (limitedPos.x<= -limitPos.x)
      {
        limitedPos = new Vector3(-limitPos.x,limitedPos.y,limitedPos.z);
      }
      transform.position = limitedPos;

      if (sprite)
      {
        if (gesture.swipe == EasyTouch.SwipeType.Other)
        {
        }
        if (gesture.swipe == EasyTouch.SwipeType.Left)
        {
        }
        if (gesture.swipe == EasyTouch.SwipeType.Right)
        {
        }
      }
      if (shadowSprite)
      {
        s_shadowSprite.spriteName = s_sprite.spriteName;
      }
    }
  }
}
