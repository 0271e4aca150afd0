/*
 * Holds level-wide state as static fields that other scripts read and change. Start resets them to
 * starting values and shows the start panel, and StartButton moves the game into play.
 */
using UnityEngine;

public class CS_StartLevel1 : MonoBehaviour
{
    //DETAIL
    public static int gTomatoCount;
    public static int gTomatoMax;
    public static int gPlayerCurrentHealth;
    public static int gPlayerMaxHealth;
    public static int gPlayerScore;
    public static int globalMaxMouse;
    public static int globalMaxEnemy;
    public static int globalMouseCount;
    public static int globalEnemyCount;

    public static int gSheep;
    public static int gKey;

    public static bool InstantDeath;

    void Start()
    {
        // Stops the device screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // DETAIL SETTINGS
        gTomatoCount = 0;
        gTomatoMax = 50;
        gPlayerCurrentHealth = 100;
        gPlayerMaxHealth = 100;
        globalMaxMouse = 150;
        globalMaxEnemy = 150;
        globalMouseCount = 0;
        globalEnemyCount = 0;
        gPlayerScore = 0;
        // Only the current high score is loaded. The tomato, health and spawn caps are fixed here.
        globalCS.gHighScore = PlayerPrefs.GetInt("HFP_BestScore1");

        gSheep = 0;
        gKey = 0;

        InstantDeath = false;
        //-------------------------------
        globalCS.PanelState = 10;
    }

    public void StartButton()
    {
        // State 1 lets the spawners, which return early on state 0, start working.
        globalCS.gGameState = 1;
        globalCS.PanelState = 0;
    }

    void Update()
    {

    }
}
