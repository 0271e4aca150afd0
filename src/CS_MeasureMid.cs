using UnityEngine;
using UnityEngine.UI;

public class CS_MeasureMid : MonoBehaviour
{
    private Text displayText;

    private float Score;

    // Use this for initialization
    void Start()
    {
        displayText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Half the allowed time: 60 shows "- 30", 45 shows "- 22.5".
        Score = CS_StartPuzzleScript.pTimeAllow/2f;
        displayText.text = "- " + Score;
    }
}
