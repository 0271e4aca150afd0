/*
 * Fires the show trigger on this object's Animator when the puzzle mode becomes 1 and the hide
 * trigger when it changes away. pCondition makes each trigger fire once per change.
 */
using UnityEngine;

public class CS_PanelMode1 : MonoBehaviour
{
    private Animator anim;
    private int pCondition;

    // Use this for initialization
    void Start()
    {

        anim = GetComponent<Animator>();
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartPuzzleScript.gPuzzleMode == 1 && pCondition == 0)
        {
            anim.SetTrigger("trigger_show");

            pCondition = 1;
        }

        if (pCondition == 1 && CS_StartPuzzleScript.gPuzzleMode != 1)
        {
            anim.SetTrigger("trigger_hide");
            pCondition = 0;
        }
    }
}
