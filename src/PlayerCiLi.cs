using UnityEngine;

public class PlayerCiLi : MonoBehaviour {
	
	public GameObject CiLi;
	
	/// <summary>
	/// Magnet duration in seconds per combined level, from 4 at level 0 up to 11 at level 14; the
	/// summed level must stay within 0..14.
	/// </summary>
	float[] continueTime = new float[15] {4,4.5f,5,5.5f,6,6.5f,7,7.5f,8,8.5f,9,9.5f,10,10.5f,11};

	public int  state;
    float testTime;
	
	bool soundSwitch;
	
	string prop2Key;
	
	// Use this for initialization
	void Start () 
	{
		prop2Key = "Role" + MainPanel.instance.CurrentRoles + "_Prop2";
	}
	
	// Update is called once per frame
	void Update () 
	{
		State();
	}

    void State()
    {
        switch (state)
        {
            case 0:
                UnCiLi();
                break;

            case 1:
                IsCiLi();
                break;
        }
    }
	
	void UnCiLi(){
		soundSwitch = false;
		CiLi.SetActive(false);
		GameManager.isCili = false;
	}
	
	void IsCiLi()
	{
		CiLi.SetActive(true);
		// soundSwitch makes the pickup sound play once per activation, not every frame; the
		// magnet is shown first, as a sound on an inactive object does not play.
		if(!soundSwitch){
			CiLi.GetComponent<AudioSource>().Play();
			soundSwitch = true;
		}
		
		GameManager.isCili = true;
		testTime += Time.deltaTime;
		
		// Index is the saved prop level plus the role's initial level; a sum above 14 throws
		// IndexOutOfRange.
		if(testTime >= continueTime[PlayerPrefs.GetInt(prop2Key) + Data.instance.InitialLevel[MainPanel.instance.CurrentRoles - 1, 1] ])
		{
			// Going back to state 0 lets UnCiLi clear GameManager.isCili and re-arm the sound.
			state = 0;
			testTime = 0;
		}
	}
}
