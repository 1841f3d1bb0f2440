/*
 * After 0.2 seconds, darkens the child sprite's red, green and blue by 2 per second and leaves
 * alpha unchanged.
 */
using UnityEngine;

public class DiRenDead : MonoBehaviour 
{
	private UISprite uisprite;
	private float time;
	void Awake ()
	{
		uisprite = GetComponentInChildren<UISprite>();
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += Time.deltaTime;
		if (time > 0.2f)
		{
			float fade = 2 * Time.deltaTime;
			uisprite.color -= new Color(fade, fade, fade, 0);
		}
	}
}
