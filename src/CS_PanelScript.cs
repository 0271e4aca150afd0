/*
 * Shows or hides one UI panel by watching the shared globalCS.PanelState. When it equals this
 * panel's Panelid, the show trigger and its sound fire once, and when it moves to another value,
 * the hide trigger and its sound fire once. pCondition records whether the panel is shown, so each
 * sound plays only on a change.
 */
using UnityEngine;

public class CS_PanelScript : MonoBehaviour
{
    private Animator anim;
    private int pCondition;
    [SerializeField] 
    private int Panelid;

    private AudioSource whizdownSfx;
    private AudioSource whizupSfx;

    private void Awake()
    {
        anim = GetComponent<Animator>();
        AudioSource[] s = GetComponents<AudioSource>();
        whizdownSfx = s[0];
        whizupSfx = s[1];
    }
    
    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (globalCS.PanelState == Panelid && pCondition == 0)
        {
            whizdownSfx.Play();
            anim.SetTrigger("trigger_show");
            pCondition = 1;
        }

        if (pCondition == 1 && globalCS.PanelState != Panelid)
        {
            whizupSfx.Play();
            anim.SetTrigger("trigger_hide");
            pCondition = 0;
        }
    }

    /// <summary>
    /// Only writes the shared state; the matching panel shows and the shown one hides on their next
    /// Update.
    /// </summary>
    public void ShowPanel(int id)
    {
        globalCS.PanelState = id;
    }
}
