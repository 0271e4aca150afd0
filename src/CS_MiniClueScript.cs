using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lights clue marker miniClueId once more than that many clues are used; it never dims here.
/// </summary>
public class CS_MiniClueScript : MonoBehaviour
{
    [SerializeField] private int miniClueId;
    Image images;
    // Start is called before the first frame update
    void Start()
    {
        images = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gClueUsed > miniClueId) 
        {
            Color originalColor = GetComponent<Image>().color;
            originalColor.a = 1f;
            images.color = originalColor;
        }
    }
}
