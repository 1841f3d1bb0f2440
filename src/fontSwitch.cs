/*
 * Sets this label's font, text and scale at Start from the saved "font" language choice: 0
 * English, 1 Chinese, 2 Japanese. Chinese and Japanese use their own uniform size when isReSize or
 * isJapanSize is set. Otherwise the scale found at Start is kept.
 */
using UnityEngine;

public class fontSwitch : MonoBehaviour
{
	public  UIFont chinese;
	public  UIFont english;
	public  UIFont janpese;
	public  string English;
	public  string Chinese;
	public  string Janpese;
	
	private UILabel uiLabel;
	private Vector3 startScale;
	private Vector3 targerScale;
    public bool isReSize;
    public bool isJapanSize;
    public float needSize;
    public float japanSize;
	void Awake () {
		uiLabel = GetComponent<UILabel>();
	}
	
	// Use this for initialization
	void Start () {
        startScale = transform.localScale;
        // A missing key reads as 0, so English is the default; any other value leaves the label's
        // font and text as they were.
        if (PlayerPrefs.GetInt("font") == 0)
		{
			 uiLabel.font = english;
			 uiLabel.text = English;
			transform.localScale = startScale;
		}
		if (PlayerPrefs.GetInt("font") == 1 )
		{
			uiLabel.font = chinese;
			uiLabel.text = Chinese;
            if (isReSize)
            {
                transform.localScale = new Vector3(needSize, needSize, 0);
            }
            else
            {
                transform.localScale = startScale;
            }
		}
		if (PlayerPrefs.GetInt("font") == 2)
		{
			uiLabel.font = janpese;
			uiLabel.text = Janpese;
            if (isJapanSize)
            {
                transform.localScale = new Vector3(japanSize, japanSize, 0);
            }
            else
            {
                transform.localScale = startScale;
            }
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
