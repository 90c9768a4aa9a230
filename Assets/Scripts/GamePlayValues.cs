/*
 * Static flags shared across scripts and scene loads until reset; TimeController sets
 * isLevelFailed, UINController reads and clears them.
 */
using UnityEngine;

public class GamePlayValues : MonoBehaviour
{
    public static bool isSteeringConrtol = true;
    public static bool isButtonsConrtol = false;
    public static bool isAccelerometerConrtol = false;
    public static bool isGamePaused = false;
    public static bool isMusicOn = true;
    public static bool islevelCompleted = false;
    public static bool isLevelFailed = false;

}
