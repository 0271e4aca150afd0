/*
 * Handles the end of each word and the end of the game from shared CS_StartHM state. A completed
 * word (gHangmanState 1) plays a sound and an effect and awards points by word length. 2.5 seconds
 * later, delayForSec sets gDestroy so the word's letters remove themselves, and the following
 * frames reset the per-word counters and move the state to 2, then 50. Ten misses or an expired
 * timer end the game and choose either the high-score entry panel or game over. pCondition orders
 * these steps and blocks the end checks while a word is closing.
 */
using UnityEngine;

public class CS_HMGameManager : MonoBehaviour
{
    [SerializeField] private GameObject wordEFX;
    [SerializeField] private Transform weSP;
    /// <summary>
    /// pCondition values: 0 is watching, 3 waits for delayForSec, 1 and 2 reset for the next word,
    /// and 100 means the game has ended, which no branch here leaves.
    /// </summary>
    private int pCondition;
    [SerializeField] private GameObject[] Points;
    private bool sndPlayOnce;

    private AudioSource wordCompletedSND;
    private AudioSource puffSND;
    private AudioSource dieSND;
    private AudioSource laughtSND;

    // Start is called before the first frame update
    void Start()
    {           
        // Needs at least four AudioSources, read in order as the word-completed, puff, die and
        // laugh sounds.
        AudioSource[] audiosource = GetComponents<AudioSource>();
            wordCompletedSND = audiosource[0];
            puffSND = audiosource[1];
            dieSND = audiosource[2];
            laughtSND = audiosource[3];

            pCondition = 0;
     sndPlayOnce = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Requiring pCondition 0 makes this fire only on the first frame of state 1; setting 3
        // stops repeats while the state stays 1.
        if (CS_StartHM.gHangmanState == 1 && pCondition == 0 ) // show WORD COMPLETED!
        {
            wordCompletedSND.Play(); // WORD COMPLETED!
            Instantiate(wordEFX, new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation); // spawn kazoom
            spawnPoints();
            pCondition = 3; // waits for delayForSec
        }

        // Reached from delayForSec after 2.5 seconds. It resets the per-word counters, sets state
        // 2 so the letter keys re-enable, and gives the timer its full hmMaxSec again.
        if (pCondition == 1) // reset values for new word.
        {
            CS_StartHM.gHangmanState = 2;
            CS_StartHM.gLid = -5;
            CS_StartHM.gMiss = 0;
            CS_StartHM.gHit = 0;
           CS_StartHM.hmCurrentSec = CS_StartHM.hmMaxSec; // reset timer
            pCondition = 2;

        }
        // State 2 lasts until this manager's next Update and then becomes 50, the state
        // CS_HMnextButton needs before it accepts a press. pCondition 0 re-arms the watch for the
        // next word.
        if( pCondition == 2 && CS_StartHM.gHangmanState == 2)
        {
            CS_StartHM.gHangmanState = 50;
            pCondition = 0;
        }

        // The tenth miss ends the game. gBestScore3HM is the lowest stored best score: beating it
        // opens entry panel 24, otherwise game over 23. State 100 and pCondition 100 keep every
        // branch here from firing again.
        if(CS_StartHM.gMiss > 9 && pCondition == 0 ) { laughtSND.Play(); // LAUGH
             dieSND.Play(); // DIE SOUND

            if (CS_StartHM.gPlayerScoreHM > globalCS.gBestScore3HM)
            {
                globalCS.PanelState = 24; // unity gameobject for high score placing
            } else
            {
                globalCS.PanelState = 23; //gameover
            }


            CS_StartHM.gHangmanState = 100; pCondition = 100; 
        } // death

        // The timer reads 8 for a whole second; the laugh starts once in it.
        if (CS_StartHM.hmCurrentSec == 8 && pCondition == 0 && !laughtSND.isPlaying) // time is almost out
        {
            laughtSND.Play(); // LAUGH
        }
        // Below 2 is the final second; sndPlayOnce keeps the die sound from restarting every
        // frame.
        if (CS_StartHM.hmCurrentSec < 2 && pCondition == 0 && sndPlayOnce == false) // time is almost out
        {
            dieSND.Play(); // DIE SOUND
            sndPlayOnce = true;
        }
        // Below 1 is a timeout, with the same panel choice as ten misses.
        if (CS_StartHM.hmCurrentSec < 1 && pCondition == 0 ) // timeout
        {
            if (CS_StartHM.gPlayerScoreHM > globalCS.gBestScore3HM)
            {
                globalCS.PanelState = 24; // unity gameobject for high score placing
            }
            else
            {
                globalCS.PanelState = 23; //gameover
            }

            CS_StartHM.gHangmanState = 100; pCondition = 100;
        }
    }
   
    /// <summary>
    /// Words of 3 to 10 letters add points equal to their length and spawn Points[length − 3]; a
    /// 7-letter word spawns Points[4] and adds 7. Over 10 letters uses Points[8] and adds 20, so
    /// the array needs nine prefabs. Shorter words add nothing, yet they are still counted and
    /// still schedule delayForSec. Each marker is destroyed after 6 seconds.
    /// </summary>
    private void spawnPoints() // spawn points for complete word
    {
        int c = CS_StartHM.gNumberOfChar;
        switch (c)
        {
            case 3:
                {
                    GameObject clone3 = Instantiate(Points[0], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 3;
                    Destroy(clone3.gameObject, 6);
                    break;                    
                }
            case 4:
                {
                    GameObject clone4 = Instantiate(Points[1], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 4;
                    Destroy(clone4.gameObject, 6);
                    break;                   
                }
            case 5:
                {
                    GameObject clone5 = Instantiate(Points[2], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 5;
                    Destroy(clone5.gameObject, 6);
                    break;                    
                }
            case 6:
                {
                    GameObject clone6 = Instantiate(Points[3], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 6;
                    Destroy(clone6.gameObject, 6);
                    break;                   
                }
            case 7:
                {
                    GameObject clone7 = Instantiate(Points[4], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 7;
                    Destroy(clone7.gameObject, 6);
                    break;                    
                }
            case 8:
                {
                    GameObject clone8 = Instantiate(Points[5], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 8;
                    Destroy(clone8.gameObject, 6);
                    break;                    
                }
            case 9:
                {
                    GameObject clone9 = Instantiate(Points[6], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 9;
                    Destroy(clone9.gameObject, 6);
                    break;                    
                }
            case 10:
                {
                    GameObject clone10 = Instantiate(Points[7], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
                    CS_StartHM.gPlayerScoreHM += 10;
                    Destroy(clone10.gameObject, 6);
                    break;                   
                }            
        }
        if(c >10)
        {
            GameObject clonex = Instantiate(Points[8], new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation);
            CS_StartHM.gPlayerScoreHM += 20;
            Destroy(clonex.gameObject, 6);
        }
        trackWordCount();
        Invoke("delayForSec", 2.5f);
    }
    private void trackWordCount()
    {
        CS_StartHM.gTotalWordGuess++; // track total word.
        // gSequence stops at gSequenceMax (20); the chest only needs it to pass 19.
        if (CS_StartHM.gSequence < CS_StartHM.gSequenceMax) { CS_StartHM.gSequence++; } // track progression
    }

    /// <summary>
    /// Invoked 2.5 seconds after the points. CS_LetScript, CS_LetBlank and CS_LetSpace poll
    /// gDestroy 1 to destroy themselves, and CS_ClueTextScript uses it to blank the clue.
    /// pCondition 1 starts the reset on the next Update.
    /// </summary>
    private void delayForSec() { 
        puffSND.Play(); // next sound
        Instantiate(wordEFX, new Vector3(weSP.transform.position.x, weSP.transform.position.y, transform.position.x), transform.rotation); // spawn kazoom
        CS_StartHM.gDestroy = 1; pCondition = 1; }
}
