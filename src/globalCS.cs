/// <summary>
/// Game state shared by every scene: the game and panel states, pause, the saved tables and the
/// reset bar.
/// </summary>
public static class globalCS
{
    public static int gGameState;
    public static int PanelState;
    public static int gPause;

    public static int gHighScore;
    public static int gHighScoreHM;

    public static int gBestScore1;
    public static int gBestScore2;
    public static int gBestScore3;
    public static string gName1;
    public static string gName2;
    public static string gName3;

    public static int gBestScore1HM;
    public static int gBestScore2HM;
    public static int gBestScore3HM;
    public static string gName1HM;
    public static string gName2HM;
    public static string gName3HM;

    public static int gBestTime;
    public static int gBestTime1;
    public static int gBestTime2;
    public static int gBestTime3;
    public static string gName1P;
    public static string gName2P;
    public static string gName3P;

    public static float ResetBar;
    public static float ResetBarMax = 100f;
}
