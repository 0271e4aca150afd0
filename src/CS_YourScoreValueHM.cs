/*
 * Shows the current round score in this object's Text every frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class CS_YourScoreValueHM : MonoBehaviour
{
    Text valuetext;
    int Score;
    string formatScore;

    void Start()
    {
        valuetext = GetComponent<Text>();
        formatScore = null;
    }

    void Update()
    {
        Score = CS_StartHM.gPlayerScoreHM;
        fomatScore();
        valuetext.text = formatScore;
    }

    /// <summary>
    /// Pads scores below 1000 with zeros, so 7 shows as 007 and 42 as 042; from 1000 up the "#,#"
    /// format groups digits with the current culture's separator, such as 12,345.
    /// </summary>
    void fomatScore()
    {
        if (Score < 10)
        {
            formatScore = "00" + Score;
        }
        else if (Score > 9 && Score < 100)
        {
            formatScore = "0" + Score;
        }
        else if (Score > 99 && Score < 1000)
        {
            formatScore = "" + Score;
        }
        else
        {
            formatScore = Score.ToString("#,#");
        }
    }
}
