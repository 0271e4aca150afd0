/*
 * Drives a timer bar: each frame the Image's fill is the remaining seconds scaled into the range 0
 * to 1 against pMaxSec.
 */
using UnityEngine;
using UnityEngine.UI;
public class CS_Mode2TimeScript : MonoBehaviour
{
    private float fillAmount;
    [SerializeField]
    private Image content;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        HandleHealthBar();
    }
    private void HandleHealthBar()
    {
        content.fillAmount = Map(CS_StartPuzzleScript.pCurrentSec, 0, CS_StartPuzzleScript.pMaxSec, 0, 1);
    }

    /// <summary>
    /// This is a linear remap, so 15 of 60 seconds maps to 0.25. With pMaxSec at 0, the float
    /// division gives infinity or NaN.
    /// </summary>
    private float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }
}
