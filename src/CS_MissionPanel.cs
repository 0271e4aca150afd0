/*
 * Slides the mission panel in when globalCS.PanelState becomes 11, and out when it changes to
 * anything else. pCondition makes each animation trigger and whoosh sound fire once per change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_MissionPanel : MonoBehaviour
{
    private Animator anim;

    private int pCondition;

    private AudioSource whizdownSfx;
    private AudioSource whizupSfx;

    void Awake()
    {
        anim = GetComponent<Animator>();
        AudioSource[] audios = GetComponents<AudioSource>();
        // Needs two AudioSources: the first plays on show, the second on hide.
        whizdownSfx = audios[0];
        whizupSfx = audios[1];
    }

    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (globalCS.PanelState == 11 && pCondition == 0)
        {
            whizdownSfx.Play();
            anim.SetTrigger("trigger_show");
            pCondition = 1;
        }

        if (pCondition == 1 && globalCS.PanelState != 11)
        {
            whizupSfx.Play();
            anim.SetTrigger("trigger_hide");
            pCondition = 0;
        }
    }
}
