/*
 * Accumulates frame time while the hangman state is 0 and sets hmCurrentSec to hmMaxSec minus
 * whole elapsed seconds, so 61.4 s elapsed leaves 59. Any negative state zeroes the count, and
 * other states freeze it.
 */
using UnityEngine;

public class CS_TimeCounterScript : MonoBehaviour
{
    [SerializeField] float seconds;
    public static int Outputsec;

    int pCondition;

    private void Start()
    {
        pCondition = 10;
    }

    void Update()
    {
        if (CS_StartHM.gHangmanState < 0)
        {
            seconds = 0f;
            Outputsec = (int)seconds;
        }

        if (CS_StartHM.gHangmanState == 0)
        {
            seconds = seconds + Time.deltaTime;
            Outputsec = (int)seconds;

            CS_StartHM.hmCurrentSec = CS_StartHM.hmMaxSec - Outputsec;
        }
       

    }

}
