/*
 * Sets a key icon's alpha from the shared key count, compared against this icon's bounds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class CS_KeyScript : MonoBehaviour
{
    private Image images;
    [SerializeField] private int lowerValue;
    [SerializeField] private int upperValue;
    
   
    // Start is called before the first frame update
    void Start()
    {
        images = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Both checks run every frame, and when both hold, the dim 0.2 wins because it is written
        // last. Example: with lowerValue 0 and upperValue 1, gKey 1 gives full alpha and gKey 0
        // gives 0.2.
        if (CS_StartLevel1.gKey > lowerValue)
        {
            Color tempCol = images.color;
            tempCol.a = 1f;
            images.color = tempCol;
        }

        if (CS_StartLevel1.gKey < upperValue)
        {
            Color tempCol = images.color;
            tempCol.a = 0.2f;
            images.color = tempCol;
        }
    }
}
