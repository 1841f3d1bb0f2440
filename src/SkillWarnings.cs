/*
 * Slides four skill warning objects from a shared start height to a raised height while their flag
 * is set, and back down otherwise. The flags are public; setting one to true makes its per-skill
 * method hold the object up for about 2.5 seconds of accumulated frame time, after which the
 * method clears the flag itself and the object returns over 1.5 seconds.
 */
using UnityEngine;

public class SkillWarnings : MonoBehaviour {

    public bool isSprint = false;
    public bool isMagnet = false;
    public bool isMoreScore = false;
    public bool isPowerUp = false;
    public GameObject sprint;
    public GameObject magnet;
    public GameObject moreScore;
    public GameObject powerUp;

    private float startPosY;
    private float TargerPosY;
    public float targerY;
    public float targerTime;
    private float time01, time02, time03, time04;

	// Use this for initialization
	void Start () {
        // All four objects use the sprint object's y as their start, and the raised height is that
        // y plus targerY, e.g. 2 plus 1.5 gives 3.5.
        startPosY = sprint.transform.position.y;
        TargerPosY = startPosY + targerY;
    }
	
	// Update is called once per frame
	void Update () {
        Sprint();
        Magnet();
        MoreScore();
        PowerUp();
    }

    void Sprint()
    {
        if(isSprint == true)
        {
            iTween.MoveTo(sprint, iTween.Hash("y", TargerPosY,"time",targerTime));
            // The timer only advances while the flag is set and resets to 0 when it clears, so
            // each new activation after that gets a full 2.5 seconds; the other three methods
            // follow the same pattern with their own timers.
            time01 += Time.deltaTime;
            if(time01 > 2.5f)
            {
                isSprint = false;
                time01 = 0f;
            }
        }
        else
        {
            iTween.MoveTo(sprint, iTween.Hash("y", startPosY, "time", 1.5f));
        }
    }

    void Magnet()
    {
        if (isMagnet == true)
        {
            iTween.MoveTo(magnet, iTween.Hash("y", TargerPosY, "time", targerTime));
            time02 += Time.deltaTime;
            if (time02 > 2.5f)
            {
                isMagnet = false;
                time02 = 0f;
            }
        }
        else
        {
            iTween.MoveTo(magnet, iTween.Hash("y", startPosY, "time", 1.5f));
        }
    }

    void MoreScore()
    {
        if (isMoreScore == true)
        {
            iTween.MoveTo(moreScore, iTween.Hash("y", TargerPosY, "time", targerTime));
            time03 += Time.deltaTime;
            if (time03 > 2.5f)
            {
                isMoreScore = false;
                time03 = 0f;
            }
        }
        else
        {
            iTween.MoveTo(moreScore, iTween.Hash("y", startPosY, "time", 1.5f));
        }
    }

    void PowerUp()
    {
        if (isPowerUp == true)
        {
            iTween.MoveTo(powerUp, iTween.Hash("y", TargerPosY, "time", targerTime));
            time04 += Time.deltaTime;
            if (time04 > 2.5f)
            {
                isPowerUp = false;
                time04 = 0f;
            }
        }
        else
        {
            iTween.MoveTo(powerUp, iTween.Hash("y", startPosY, "time", 1.5f));
        }
    }
}
