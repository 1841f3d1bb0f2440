/*
 * Static helpers: one classifies the screen aspect into a device-style resolution value, and the
 * others play or stop a clip on a given object's AudioSource.
 */
using UnityEngine;

public class SlashTools
{
    public enum resolution
    {
        iphone4,
        iphone5,
        ipad,
        pc
    };
    public static resolution _resolution = resolution.iphone4;
    /// <summary>
    /// Only width-first ratios are tested, in order, so later matches win; 1280x800 gives 80 and 80
    /// and ends as pc, and an unmatched screen keeps the previous value.
    /// </summary>
    public static void MyResoLution()
    {
        if (Screen.width / 16 == Screen.height / 9)
        {
            _resolution = resolution.iphone5;
        }
        if (Screen.width / 3 == Screen.height / 2)
        {
            _resolution = resolution.iphone4;
        }
        if (Screen.width / 4 == Screen.height / 3)
        {
            _resolution = resolution.ipad;
        }
        if (Screen.width / 16 == Screen.height / 10)
        {
            _resolution = resolution.pc;
        }
    }
    public static void SoundPlay(GameObject obj,AudioClip Clip,float volume,float pitch)
    {
        // The clip, volume and pitch are overwritten on that one source, so a call cuts off
        // whatever it was playing.
        if (obj.GetComponent<AudioSource>() == null)
        {
            obj.AddComponent<AudioSource>();
        }
        obj.GetComponent<AudioSource>().minDistance = 99;
        obj.GetComponent<AudioSource>().maxDistance = 100;
        obj.GetComponent<AudioSource>().clip = Clip;
        obj.GetComponent<AudioSource>().volume = volume;
        obj.GetComponent<AudioSource>().pitch = pitch;
        obj.GetComponent<AudioSource>().Play();

    }
    public static void SoundStop(GameObject obj)
    {
        if (obj.GetComponent<AudioSource>() != null)
        { 
            obj.GetComponent<AudioSource>().Stop();
        }
    }
}
