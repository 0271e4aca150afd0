/*
 * Times the running puzzle and publishes whole seconds in Outputsec. While the state is negative
 * the count resets to 0. At state 0, mode 2 counts pCurrentSec down from pMaxSec until it reaches
 * 0, and mode 1 counts pYourTime up.
 */
using UnityEngine;

public class CS_PuzzleTimeCounterScript : MonoBehaviour
{
    [SerializeField]
    private float seconds;

    public static int Outputsec;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        if (CS_StartPuzzleScript.gPuzzleState < 0)
        {
            seconds = 0;
            Outputsec = (int)seconds;
        }

        if (CS_StartPuzzleScript.gPuzzleState == 0)
        {
            if ((CS_StartPuzzleScript.gPuzzleMode == 2) && (CS_StartPuzzleScript.pCurrentSec != 0))
            {
                seconds += Time.deltaTime;
                Outputsec = (int)seconds;
                // Example: pMaxSec of 60 after 12.7 seconds gives Outputsec 12 and pCurrentSec 48.
                CS_StartPuzzleScript.pCurrentSec = CS_StartPuzzleScript.pMaxSec - Outputsec;
            }

            if(CS_StartPuzzleScript.gPuzzleMode == 1)
            {
                seconds += Time.deltaTime;
                Outputsec = (int)seconds;
                CS_StartPuzzleScript.pYourTime = Outputsec;
            }
        }
 
    }

}
