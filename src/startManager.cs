/*
 * Holds a static flag that disables the start button while set.
 */
using UnityEngine;

public class startManager : MonoBehaviour {

    public static bool isTrash;
}
