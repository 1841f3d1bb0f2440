/*
 * Widens a beam sprite's x scale by 3000 per second until it reaches 3000. It then shrinks this
 * object's y scale by 0.15 per second and destroys it at zero; from a y scale of 1 that takes
 * about 6.7 seconds. Any object tagged DiRen that it touches loses 10000 lives through SubLive.
 */
using UnityEngine;

public class s_light : MonoBehaviour 
{
	public Transform lightSprite;
	private Transform myTransform;

	void Awake()
	{
		myTransform = transform;
	}
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		lightSprite.localScale += new Vector3(3000 * Time.deltaTime, 0, 0);
		if (lightSprite.localScale.x >= 3000)
		{
			lightSprite.localScale = new Vector3(3000, lightSprite.localScale.y, lightSprite.localScale.z);
			myTransform.localScale -= new Vector3(0, 0.15f * Time.deltaTime, 0);
			if (myTransform.localScale.y <= 0)
			{
				myTransform.localScale = new Vector3(myTransform.localScale.x, 0, myTransform.localScale.z);
				Destroy(gameObject);
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("DiRen"))
		{
			DiRenLifes drl = other.gameObject.GetComponent<DiRenLifes>();
			drl.SubLive(10000);
		}
	}

}
