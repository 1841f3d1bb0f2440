/*
 * Picks a local scale for this object at Start from the screen resolution, matching each listed
 * size in either orientation and then two aspect ratios. The checks run in order with no else, so
 * a later match overwrites an earlier one. With no match the scale is left alone.
 */
using UnityEngine;

public class ScreenSwitchAndroid : MonoBehaviour
{
  public Vector3 A320x480;
  public Vector3 A480x800;
  public Vector3 A480x854;
  public Vector3 A600x1024;
  public Vector3 A800x1280;
  public Vector3 A3b2;
  public Vector3 A16b10;
  private Transform myTransform;
	// Use this for initialization
   void Awake()
  {
    myTransform = transform;
  }
	void Start ()
  {
    SwitchScale();

	}
	


void SwitchScale()
  {
    if (Screen.width == 320 && Screen.height == 480|| Screen.width == 480 && Screen.height == 320)
    {
      myTransform.localScale  = A320x480;
    }
    if (Screen.width == 480 && Screen.height == 800||Screen.width == 800 && Screen.height == 480)
    {
      myTransform.localScale = A480x800;
    }
    if (Screen.width == 480&&Screen.height == 854 || Screen.width == 854 && Screen.height == 480)
    {
      myTransform.localScale = A480x854;
    }
    if (Screen.width == 600 && Screen.height == 1024 || Screen.width == 1024 && Screen.height == 600)
    {
      myTransform.localScale = A600x1024;
    }
    if (Screen.width == 800 &&  Screen.height == 1280 || Screen.width == 1280 && Screen.height == 800)
    {
      myTransform.localScale = A800x1280;
    }
    // Integer division makes these ratio tests loose, so they can override exact sizes: 320x480
    // gives 160 on both sides here, so A3b2 replaces A320x480.
    if (Screen.width /2 == Screen.height / 3 ||  Screen.width / 3 == Screen.height / 2 )
    {
      myTransform.localScale = A3b2;
    }
    if (Screen.width / 10 == Screen.height / 16 || Screen.width / 16 == Screen.height/10)
    {
      myTransform.localScale = A16b10;
    }

  }

}
