/*
 * While globalCS.PanelState is 3, fills a UI image in step with the shared globalCS.ResetBar
 * counter until it reaches ResetBarMax, then plays a finish sound and sets PanelState to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ResettingBar : MonoBehaviour
{
    [SerializeField] 
    private Image content;
    
    private float fillAmount;
    
    private AudioSource finishSfx;
    
    // Start is called before the first frame update
    void Start()
    {
        AudioSource[] s = GetComponents<AudioSource>();
        finishSfx = s[0];
    }
    
    // Update is called once per frame
    void Update()
    {
        if (globalCS.PanelState == 3)
        {
            if (globalCS.ResetBar < globalCS.ResetBarMax)
            {
                // Each frame schedules one increment 0.01 seconds later, so the counter advances
                // about one unit per frame.
                Invoke("addResetBar", 0.01f);
                HandleHealthBar();
            } else
            {
                finishSfx.Play();
                globalCS.PanelState = 0;
            }
        }

    }
    
    void HandleHealthBar()
    {
        content.fillAmount = Map(globalCS.ResetBar, 0, globalCS.ResetBarMax, 0, 1);
    }

    float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        // Linear remap, e.g. ResetBar 25 with a maximum of 100 gives a fill of 0.25; a maximum
        // equal to the minimum divides by zero.
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }
    
    void addResetBar()
    {
        globalCS.ResetBar = globalCS.ResetBar + 1;
    }
}
