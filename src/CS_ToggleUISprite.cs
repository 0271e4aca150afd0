/*
 * Shows the Pause or Resume sprite on the attached Image to match globalCS.gPause. PauseButton
 * flips gPause.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ToggleUISprite : MonoBehaviour
{
    // SPRITE
    public Sprite Pause;
    public Sprite Resume;

    private int pCondition;

    private Image myImageComponent; //Get Image Component

    void Start()
    {
        pCondition = 0;

        myImageComponent = GetComponent<Image>();

    }

    void Update()
    {

        // pCondition records which sprite is shown, so the sprite is assigned only when gPause
        // changes. Because it starts at 0, the first frame at gPause 0 shows Pause.
        if (globalCS.gPause == 1 && pCondition == 1)
        {
            //PAUSE
            myImageComponent.sprite = Resume;
            pCondition = 0;

        }

        if (globalCS.gPause == 0 && pCondition == 0)
        {
            //RESUME
            myImageComponent.sprite = Pause;
            pCondition = 1;

        }

    }

    public void PauseButton()
    {
        // 1 - x turns 0 into 1 and 1 into 0.
        globalCS.gPause = 1 - globalCS.gPause;
    }
}
