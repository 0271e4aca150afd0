/*
 * Fills the image in proportion to gSequence out of gSequenceMax, so 5 of 20 gives 0.25.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_UIWordCountScript : MonoBehaviour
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
        content.fillAmount = Map(CS_StartHM.gSequence, 0, CS_StartHM.gSequenceMax, 0, 1);
    }

    /// <summary>
    /// Linear remap from the input range to the output range; equal inMin and inMax divide by zero.
    /// </summary>
    float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }

}
