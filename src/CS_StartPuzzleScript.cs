using UnityEngine;

/// <summary>
/// Sets up each puzzle round. The other puzzle scripts read these statics every frame.
/// </summary>
public class CS_StartPuzzleScript : MonoBehaviour
{
    public static int gPuzzleMode;
    public static int gPuzzleState;
    public static int gCompletedPieceCount;

    public static float pYourTime;
    public static float pTimeAllow;
    public static float pCurrentSec;
    public static float pMaxSec;

    public static bool isPuzzleHintActive;
    public static bool gMode2Complete;
}
