using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CS_HealthBarScript : MonoBehaviour
{
    private float fillAmount;
    [SerializeField] private Image content;

    // Start is called before the first frame update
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
        // Health maps linearly to fill; e.g. 15 of 20 gives 0.75. Values outside 0 to max give
        // fill outside 0 to 1.
        content.fillAmount = Map(CS_StartLevel1.gPlayerCurrentHealth, 0, CS_StartLevel1.gPlayerMaxHealth, 0, 1);
    }

    /// <summary>
    /// Linear remap; inMax equal to inMin divides by zero.
    /// </summary>
    private float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }

}
