/*
 * Shows and hides the start panel following globalCS.PanelState. pCondition records whether the
 * panel is shown, so the first clip and show trigger fire once on entering state 10, and the
 * second clip and hide trigger fire once on leaving it.
 */
using UnityEngine;

public class CS_StartPanel : MonoBehaviour
{
    private Animator anim;
    private int pCondition;

    private AudioSource whizdownSfx;
    private AudioSource whizupSfx;

    void Awake()
    {
        anim = GetComponent<Animator>();

        AudioSource[] audios = GetComponents<AudioSource>();
        whizdownSfx = audios[0];
        whizupSfx = audios[1];

    }

    void Start()
    {
        pCondition = 0;
    }


    void Update()
    {

        if (globalCS.PanelState == 10 && pCondition == 0)
        {
            whizdownSfx.Play();
            anim.SetTrigger("trigger_show");
            pCondition = 1;
        }

        if (pCondition == 1 && globalCS.PanelState != 10)
        {
            whizupSfx.Play();
            anim.SetTrigger("trigger_hide");
            pCondition = 0;
        }

    }
}
