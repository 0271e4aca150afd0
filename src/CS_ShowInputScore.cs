/*
 * Each frame reads the live player score from CS_StartLevel1 and writes it into the attached Text,
 * padded to three digits below 1000.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowInputScore : MonoBehaviour
{
    private Text totalScoretext;
    private int Score;

    private string formatScore;

    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = null;
    }

    void Update()
    {
        Score = CS_StartLevel1.gPlayerScore;
        fomatScore();

        totalScoretext.text = formatScore;
    }

    void fomatScore()
    {
        // For example, 5 becomes "005", 42 becomes "042", 999 stays "999", and 1234 falls through
        // to "1,234".
        if (Score < 10)
        {
            formatScore = "00" + Score;
            return;
        }

        if (Score > 9 && Score < 100)
        {
            formatScore = "0" + Score;
            return;
        }

        if (Score > 99 && Score < 1000)
        {
            formatScore = "" + Score;
            return;
        }

        //format
        formatScore = $"{Score:#,#}";
    }
}
