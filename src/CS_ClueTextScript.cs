/*
 * Shows the current clue, CS_StartHM.gClue1. It animates the clue in when isClueActive is set and
 * out when it clears, and gDestroy 1 between words blanks the text and clears the flag. pCondition
 * makes each trigger fire once per change.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ClueTextScript : MonoBehaviour
{
    Animator anim;
    Text cluetext;
    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        cluetext = GetComponent<Text>();
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gDestroy == 1) // next;
        {
            cluetext.text = "";
            CS_StartHM.isClueActive = false;
        }
        else
        {
            cluetext.text = CS_StartHM.gClue1;
        }

        if (CS_StartHM.isClueActive == true && pCondition == 0) { anim.SetTrigger("trigger_show"); pCondition = 1; }
        if (pCondition == 1 && CS_StartHM.isClueActive == false) { anim.SetTrigger("trigger_hide"); pCondition = 0; }
    }
}
