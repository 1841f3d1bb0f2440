using UnityEngine;

/// <summary>
/// Item skills of the flight level, used from Gameui's buttons: the energy shield and the death
/// medal. Lives on a level object, since the craft is made again on every revive.
/// </summary>
public class playermove : MonoBehaviour
{
    public static playermove instance;

    /// <summary>
    /// Kill skill flash (SkillEffectDT); it plays on activation and hides itself when done.
    /// </summary>
    public GameObject skillEffect;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Spends one shield and switches on the craft's protective ring.
    /// </summary>
    public void UpFinger()
    {
        // The craft is looked up each time, by its tag, because a revive makes a new one.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (!player) { return; }
        PlayerPrefs.SetInt("PropShield", PlayerPrefs.GetInt("PropShield") - 1);
        // The ring is the one PlayerStart places on the craft; an enemy touching it dies and
        // switches it off again.
        player.GetComponent<PlayerStart>().ShieldOBj.SetActive(true);
        Gameui.instance.SetSkillText();
    }

    /// <summary>
    /// Spends one death medal, plays the kill flash and kills every enemy on screen.
    /// </summary>
    public void DownFinger()
    {
        PlayerPrefs.SetInt("PropKill", PlayerPrefs.GetInt("PropKill") - 1);
        skillEffect.SetActive(true);
        // Pooled enemies that are despawned are inactive, so only those on screen are found.
        GameObject[] diRens = GameObject.FindGameObjectsWithTag("DiRen");
        for (int i = 0; i < diRens.Length; i++)
        {
            DiRenLifes s_lives = diRens[i].GetComponent<DiRenLifes>();
            if (s_lives)
            {
                // Lives at zero: the enemy dies (score, wreck, drops) in its own next Update.
                s_lives.SubLive(s_lives.lives);
            }
        }
        Gameui.instance.SetSkillText();
    }
}
