using UnityEngine;
using UnityEngine.UI;
public class CS_Mode2TimeAllow : MonoBehaviour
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
        // Unformatted float: 60 prints as "60", 45.5 as "45.5".
        Score = CS_StartPuzzleScript.pTimeAllow;
        displayText.text = "Time Alowed\n" + Score + " Seconds";
    }
}
