/*
 * Watches the shared puzzle state and mode each frame and reacts to the end of a round by playing
 * sounds, spawning effects and setting globalCS.PanelState to choose the result panel. pCondition
 * limits each ending to one reaction per round and is cleared while the state is negative.
 * pMagicCondition lets the magic effect play once per -5 phase and is re-armed whenever state 10
 * is seen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_PuzzleManager : MonoBehaviour
{
    [Header("GAME OBJECTS")]
    [SerializeField]
    private GameObject magicEFX;
    [SerializeField]
    private Transform magicSP;

    [SerializeField]
    private GameObject clockEFX;
    [SerializeField]
    private Transform clockSP;

    private AudioSource winnerSND;
    private AudioSource magicSND;
    private AudioSource alarmSND;

    private int pCondition;
    private int pMagicCondition;
    // Use this for initialization
    void Start()
    {
        // Get Sounds
        AudioSource[] AS = GetComponents<AudioSource>();
        // Expects three AudioSource components on this object, in the order winner, magic, alarm.
        winnerSND = AS[0];
        magicSND = AS[1];
        alarmSND = AS[2];
   

        pCondition = 0;
        pMagicCondition = 0;


    }

    // Update is called once per frame
    void Update()
    {
        // Negative states mean a round is being set up, so this re-arms the ending checks and
        // clears any active hint.
        if (CS_StartPuzzleScript.gPuzzleState < 0)
        {
            pCondition = 0;
            CS_StartPuzzleScript.isPuzzleHintActive = false;
            
        }
        if (CS_StartPuzzleScript.gPuzzleState == 10)
        {
            pMagicCondition = 0;

        }

        if (CS_StartPuzzleScript.gPuzzleState == -5 && pMagicCondition == 0)
        {
            
            magicSND.Play();
            // The effect takes x and y from magicSP and z from this object.
            Instantiate(magicEFX,
                        new Vector3(magicSP.transform.position.x, magicSP.transform.position.y, transform.position.z),
                        transform.rotation);

            pMagicCondition = 1;

        }
        /** MODE 1 quick draw compltion**/
        if (CS_StartPuzzleScript.gPuzzleMode == 1 && CS_StartPuzzleScript.gPuzzleState == 10 && pCondition == 0)
        {
            // For quick draw, a time below the third-best entry opens panel 35, and anything else
            // opens panel 36. Example: with best times of 30, 40 and 50, a time of 45 opens panel
            // 35.
            if (CS_StartPuzzleScript.pYourTime < globalCS.gBestTime3)
            {
                globalCS.PanelState = 35;
            }
            else
            {
                globalCS.PanelState = 36;
            }

            pCondition = 1;
        }

        /** MODE 3 free play completion **/
        if (CS_StartPuzzleScript.gPuzzleState == 10 && CS_StartPuzzleScript.gPuzzleMode == 3 && pCondition == 0)
        {
            // Free-play completion always opens panel 33 with the winner sound.
            winnerSND.Play();
            globalCS.PanelState = 33;
            pCondition = 1;
        }

        /** MODE 2 **/
        if (CS_StartPuzzleScript.gPuzzleMode == 2)
        {
            /** time out **/
            if (CS_StartPuzzleScript.pCurrentSec == 0.0f && pCondition == 0)
            {
                // Get out any hitn active
                CS_StartPuzzleScript.isPuzzleHintActive = false;


                // A timeout is detected when pCurrentSec is exactly 0, as counted down in whole
                // seconds by CS_PuzzleTimeCounterScript. It spawns a clock effect at clockSP.
                GameObject clockGO = Instantiate(clockEFX,
                                            new Vector3(clockSP.transform.position.x, clockSP.transform.position.y, transform.position.z),
                                            transform.rotation);
                alarmSND.Play();
                // State 11 marks a lost round, and a false gMode2Complete makes CS_Mode2Result
                // show the failure text.
                CS_StartPuzzleScript.gPuzzleState = 11;
                CS_StartPuzzleScript.gMode2Complete = false;
                // The clock effect is removed after 2.5 seconds, and the result panel appears
                // after 4.
                Destroy(clockGO.gameObject, 2.5f);

                Invoke("showTimeOutPanel", 4.0f);

                pCondition = 1;
            }

            /** Completed within time **/
            if (CS_StartPuzzleScript.gPuzzleState == 10 && CS_StartPuzzleScript.pCurrentSec > 0.0f && pCondition == 0)
            {
                // Finishing with time left plays the winner sound, opens panel 34 and marks the
                // round as won.
                winnerSND.Play();
                globalCS.PanelState = 34;
                CS_StartPuzzleScript.gMode2Complete = true;
                pCondition = 1;
            }
        }
    }

    /// <summary>
    /// Runs through Invoke after a timeout and opens the same panel 34 used for a win;
    /// CS_Mode2Result tells the two apart.
    /// </summary>
    private void showTimeOutPanel()
    {
        globalCS.PanelState = 34;
        pCondition = 1;
    }
}
