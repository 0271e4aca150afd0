using UnityEngine;

/// <summary>
/// Sets up each puzzle round. Start resets the shared statics and loads the best times. A mode
/// button sets gPuzzleState to -5; Update then moves it to -4 a second later and to 0 two seconds
/// after that. The other puzzle scripts read these statics every frame.
/// </summary>
public class CS_StartPuzzleScript : MonoBehaviour
{
    /// <summary>
    /// Seconds a Time Blitz round allows. pMaxSec, pTimeAllow and pCurrentSec take it at each
    /// round; the time bar divides by pMaxSec, so it must be non-zero.
    /// </summary>
    [SerializeField] float timeAllowed = 60f;

    /// <summary>
    /// 1 Quick Draw, 2 Time Blitz, 3 Free Play; 0 until a mode button is pressed.
    /// </summary>
    public static int gPuzzleMode;
    /// <summary>
    /// Round state read by other scripts: -1 before the first round, -5 the magic effect, -4 the
    /// pieces float up, 0 playing, 10 all pieces locked, 11 Time Blitz out of time.
    /// </summary>
    public static int gPuzzleState;
    public static int gCompletedPieceCount;

    /// <summary>
    /// Whole seconds a Quick Draw round has taken; compared with the saved best times.
    /// </summary>
    public static float pYourTime;
    public static float pTimeAllow;
    /// <summary>
    /// Seconds left in Time Blitz; CS_PuzzleManager times the round out when it is exactly 0.
    /// </summary>
    public static float pCurrentSec;
    public static float pMaxSec;

    public static bool isPuzzleHintActive;
    public static bool gMode2Complete;

    /// <summary>
    /// Seconds since the last mode button, counted only during states -5 and -4.
    /// </summary>
    float setupTime;

    void Start()
    {
        // -1 keeps the pieces kinematic in CS_NewPuzzleMover's Start; nothing starts until a mode
        // button sets -5.
        gPuzzleState = -1;
        gPuzzleMode = 0;
        globalCS.PanelState = 0;

        FillClocks();
        isPuzzleHintActive = false;
        gCompletedPieceCount = 0;
        gMode2Complete = false;

        LoadBestTimes();
    }

    void Update()
    {
        if (gPuzzleState == -5 || gPuzzleState == -4)
        {
            setupTime += Time.deltaTime;
        }

        // -5 lasts a second, for the magic effect.
        if (gPuzzleState == -5 && setupTime >= 1f)
        {
            gPuzzleState = -4;
        }

        // -4 lasts two seconds while the pieces float up; 0 makes them shrink and fall.
        if (gPuzzleState == -4 && setupTime >= 3f)
        {
            gPuzzleState = 0;
        }
    }

    /// <summary>
    /// A mode button: 1 Quick Draw, 2 Time Blitz, 3 Free Play. Starts a round with full clocks and
    /// every panel closed.
    /// </summary>
    public void ModeButton(int mode)
    {
        gPuzzleMode = mode;
        FillClocks();
        gMode2Complete = false;
        globalCS.PanelState = 0;

        // -5 unlocks every piece and zeroes gCompletedPieceCount in CS_NewPuzzleMover.
        setupTime = 0;
        gPuzzleState = -5;
    }

    /// <summary>
    /// The hint button: shows a hint during play only. Any click on a piece clears it.
    /// </summary>
    public void HintButton()
    {
        if (gPuzzleState == 0)
        {
            isPuzzleHintActive = true;
        }
    }

    void FillClocks()
    {
        pMaxSec = timeAllowed;
        pTimeAllow = timeAllowed;
        pCurrentSec = timeAllowed;
        pYourTime = 0;
    }

    /// <summary>
    /// CS_PuzzleManager and CS_BestTimeChecker place only strictly faster times, and a missing key
    /// reads as 0, which no time beats; so a missing key is saved as 999 first.
    /// </summary>
    void LoadBestTimes()
    {
        if (!PlayerPrefs.HasKey("HFP_BestTime1")) { PlayerPrefs.SetInt("HFP_BestTime1", 999); }
        if (!PlayerPrefs.HasKey("HFP_BestTime2")) { PlayerPrefs.SetInt("HFP_BestTime2", 999); }
        if (!PlayerPrefs.HasKey("HFP_BestTime3")) { PlayerPrefs.SetInt("HFP_BestTime3", 999); }

        globalCS.gBestTime1 = PlayerPrefs.GetInt("HFP_BestTime1");
        globalCS.gBestTime2 = PlayerPrefs.GetInt("HFP_BestTime2");
        globalCS.gBestTime3 = PlayerPrefs.GetInt("HFP_BestTime3");
        // The fastest time shown is the first place.
        globalCS.gBestTime = globalCS.gBestTime1;
    }
}
