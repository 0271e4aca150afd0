/*
 * Shows and hides a panel by animation when the shared globalCS.PanelState becomes, or stops
 * being, this panel's panelID. pCondition records whether the panel is shown, so each trigger and
 * its sounds fire once per change instead of every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_GameOverPanel : MonoBehaviour
{
    private Animator anim;

    [SerializeField] private int panelID;
    private int pCondition;

    private AudioSource gameOverSfx;
    private AudioSource whizdownSfx;
    private AudioSource whizupSfx;

    void Awake()
    {
        anim = GetComponent<Animator>();
        AudioSource[] audios = GetComponents<AudioSource>();
        // Needs three AudioSources: one for game over, one for the whoosh down and one for the
        // whoosh up.
        gameOverSfx = audios[0];
        whizdownSfx = audios[1];
        whizupSfx = audios[2];
    }

    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (globalCS.PanelState == panelID && pCondition == 0)
        {
            gameOverSfx.Play();
            whizdownSfx.Play();
            anim.SetTrigger("trigger_show");
            pCondition = 1;
        }

        // Runs after the show check, so if the state flips back within one frame, the hide waits
        // for the next check.
        if (pCondition == 1 && globalCS.PanelState != panelID)
        {
            whizupSfx.Play();
            anim.SetTrigger("trigger_hide");
            pCondition = 0;
        }
    }
}
