/*
 * Fills the image with the remaining time over hmMaxSec, so 90 of 120 seconds gives 0.75.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_UiTimeScript : MonoBehaviour
{
    float fillAmount;

    [SerializeField] Image content;

    void Start()
    {

    }

    void Update()
    {
        HandleHealthBar();
    }

    void HandleHealthBar()
    {
        content.fillAmount = Map(CS_StartHM.hmCurrentSec, 0, CS_StartHM.hmMaxSec, 0, 1);
    }

    float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }

}
