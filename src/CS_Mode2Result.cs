/*
 * Each frame shows the result of a timed mode 2 round in this object's Text, choosing the text by
 * gMode2Complete.
 */
using UnityEngine;
using UnityEngine.UI;
public class CS_Mode2Result : MonoBehaviour
{
    private Text displayText;
    private float timeLeft;
    // Use this for initialization
    void Start()
    {
        displayText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartPuzzleScript.gMode2Complete == true)
        {
            // Allowed time minus remaining time gives the time used: with pTimeAllow at 60 and
            // pCurrentSec at 45, it shows 15.
            timeLeft = CS_StartPuzzleScript.pTimeAllow - CS_StartPuzzleScript.pCurrentSec;
            displayText.text = "Puzzle Completed\n" + timeLeft + " Seconds used\nYou beat the clock!";
        }

        if (CS_StartPuzzleScript.gMode2Complete == false)
        {
            displayText.text = "Run out of Time!\nPuzzle uncompleted.\nBetter luck next time.";
        }
    }
}
