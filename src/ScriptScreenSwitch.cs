/*
 * Adapts this object to the screen aspect once, at Start. Depending on its flags, it sets the x
 * and y of position, the x and y of local scale, and the orthographic size of this object's camera
 * to the value given for 16:9, 3:2 or 4:3, in either orientation. The tests run in order with no
 * else, so a later match wins, and a screen matching none keeps its current values.
 */
using UnityEngine;

public class ScriptScreenSwitch : MonoBehaviour
{
	/// <summary>
    /// position switch
    /// 位置变换
    /// </summary>
	 private Transform myTransform;
  public Vector3 Pos16B9;
  public Vector3 Pos3B2;
  public Vector3 Pos4B3;
  public bool isPositon = true;
	/// <summary>
    /// scale switch
    /// 比例变化
    /// </summary>
	public bool isScale;
  public Vector3 Sca16B9;
  public Vector3 Sca3B2;
  public Vector3 Sca4B3;
  /// <summary>
  /// camera switch
  /// 摄像机大小变化
  /// </summary>
  public bool isCameraSize;
  private Camera camera;
  public float size16B9;
  public float size3B2;
  public float size4B3;
  void Awake()
	{
		myTransform = transform;
    if (isCameraSize)
    {
      // The camera is fetched only when isCameraSize is already on at Awake.
      camera = GetComponent<Camera>();
    }
	}
	// Use this for initialization
	void Start () {
		if (isPositon)
		{
			// Ratios are compared by integer division: 1136x640 gives 71 and 71 for 16:9, 960x640
			// gives 320 and 320 for 3:2, and 1024x768 gives 256 and 256 for 4:3.
			if (Screen.width/16 == Screen.height /9||Screen.width/9 ==Screen.height/16)
			{
				myTransform.position = new Vector3(Pos16B9.x,Pos16B9.y,myTransform.position.z);
			}
			if (Screen.width /3 == Screen.height /2 || Screen.width /2 == Screen.height/3)
			{
				myTransform.position = new Vector3(Pos3B2.x,Pos3B2.y,myTransform.position.z);
			}
      if (Screen.width / 4 == Screen.height / 3 || Screen.width / 3 == Screen.height / 4)
      {
        myTransform.position = new Vector3(Pos4B3.x, Pos4B3.y, myTransform.position.z);
      }
		}
		
		if (isScale)
		{
			if (Screen.width/16 == Screen.height /9||Screen.width/9 ==Screen.height/16)
			{
				myTransform.localScale = new Vector3(Sca16B9.x,Sca16B9.y,myTransform.localScale.z);
			}
			if (Screen.width /3 == Screen.height /2 || Screen.width /2 == Screen.height/3)
			{
				myTransform.localScale = new Vector3(Sca3B2.x,Sca3B2.y,myTransform.localScale.z);
			}
      if (Screen.width / 4 == Screen.height / 3 || Screen.width / 3 == Screen.height / 4)
      {
        myTransform.localScale = new Vector3(Sca4B3.x, Sca4B3.y, myTransform.localScale.z);
      }

		}
    if (isCameraSize)
    {
      if (Screen.width / 16 == Screen.height / 9 || Screen.width / 9 == Screen.height / 16)//16:9
      {
        camera.orthographicSize = size16B9;
      }
      if (Screen.width / 3 == Screen.height / 2 || Screen.width / 2 == Screen.height / 3)//3：2
      {
        camera.orthographicSize = size3B2;
      }
      if (Screen.width / 4 == Screen.height / 3 || Screen.width / 3 == Screen.height / 4)//4：3
      {
        camera.orthographicSize = size4B3;
      }
    }
	}

	// Update is called once per frame
	void Update () {
	
	}
}
