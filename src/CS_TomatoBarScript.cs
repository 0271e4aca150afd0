/*
 * Each frame fills the attached bar image with the shared tomato count as a fraction of
 * gTomatoMax.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_TomatoBarScript : MonoBehaviour
{
    private float fillAmount;

    [SerializeField]
    Image content;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        HandleHealthBar();
    }

    void HandleHealthBar()
    {
        content.fillAmount = Map(CS_StartLevel1.gTomatoCount, 0, CS_StartLevel1.gTomatoMax, 0, 1);
    }

    float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        // This is a linear remap: for example, 20 of 50 tomatoes gives (20-0)*(1-0)/(50-0)+0 =
        // 0.4.
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }
}
