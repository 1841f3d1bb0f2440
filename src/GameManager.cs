/*
 * Holds game-wide state in static fields that the other scripts share, such as isGameOver, speedUp
 * and isCili. The upgrade maximums and the player01 level load from PlayerPrefs when the class is
 * first used, and each Add method for them updates the field and saves it under the same key.
 * Changes to score and screw stay in memory, while SaveScrewCount and SubScrewCount change the
 * saved screw total directly.
 */
using UnityEngine;

public class GameManager {
	public static bool isGameOver;
	public static float speedUp = 1f;

	public static float mi ;

	public static int score;

	public static int screw;

	public static bool isCili;
	public static float speedUpTimeMax = PlayerPrefs.GetFloat ("speedUpTimeMax");
	public static float ciliTimeMax = PlayerPrefs.GetFloat ("ciliTimeMax");

	public static int bulletLevel01 = PlayerPrefs.GetInt ("player01Level");

	public static int scoreLevel;

	public static int scoreLevelMax = PlayerPrefs.GetInt ("scoreLevelMax");

	public static int spwanCount01 = 1;

	public static bool iWantToBuy = false;

	public static bool getMoreSwitch = false;

	public static bool bossSwitch = false;

 

	public static void AddSpeedUpTimeMax(float adj)
	{
		speedUpTimeMax += adj;
		PlayerPrefs.SetFloat ("speedUpTimeMax", speedUpTimeMax);
	}
	public static void AddScore(int adj)
	{
		score += adj;


	}

	public static void AddScrew(int adj)
	{

		screw += adj;

	}

	public static void SaveScrewCount(int adj)
	{
		// Reads and rewrites the stored total, so a missing key counts as 0.
		PlayerPrefs.SetInt ("screw",PlayerPrefs.GetInt("screw")+adj);
		Debug.Log(PlayerPrefs.GetInt ("screw"));
	}

	public static void SubScrewCount(int sdj)
	{
		PlayerPrefs.SetInt ("screw", PlayerPrefs.GetInt ("screw") - sdj);
		Debug.Log(PlayerPrefs.GetInt ("screw"));
	}

	public static void AddCiLiTimeMax(float adj)
	{

		ciliTimeMax += adj;
		PlayerPrefs.SetFloat ("ciliTimeMax", ciliTimeMax);

	}
	public static void AddPlayer01Level()
	{
		bulletLevel01 ++;
		PlayerPrefs.SetInt ("player01Level", bulletLevel01);
	}

	public static void AddScoreLevel(int adj)
	{
		scoreLevelMax += adj;
		PlayerPrefs.SetInt ("scoreLevelMax", scoreLevelMax);
	}
}
