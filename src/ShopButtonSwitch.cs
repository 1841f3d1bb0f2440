/*
 * Holds a tab's selected state: a click sets it to 1, and ShopButtons reads it and sets it to 0
 * when the other tab is chosen.
 */
using UnityEngine;

public class ShopButtonSwitch : MonoBehaviour 
{
    public int state;
    private UISprite uiSprite;

	void Awake()
	{
        uiSprite = GetComponentInChildren<UISprite>();
	}


	void Start () 
	{
	
	}
	
	void Update () 
	{
        State();
	}

    void State()
    {
        switch (state)
        {
            case 0:
			break;
            case 1:
			break;
        }
    }

    void OnClick()
    {
        state = 1;
    }
}
