/*
 * Each frame shows globalCS.gBestTime in this object's Text as a zero-padded seconds value.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_DisplayFastestTime : MonoBehaviour
{
    private Text valuetext;
    private int Score;
    private string formatScore;

    // Use this for initialization
    void Start()
    {
        valuetext = GetComponent<Text>();
        formatScore = null;
    }

    // Update is called once per frame
    void Update()
    {
        Score = globalCS.gBestTime;
        fomatScore();
        valuetext.text = formatScore + " Sec";
    }

    /// <summary>
    /// Values below 1000 are padded to three digits, and values from 1000 up use digit grouping: 0
    /// gives "000", 7 gives "007", 42 gives "042", and 1234 gives "1,234".
    /// </summary>
    private void fomatScore()
    {
        if (Score < 10)
        {
            formatScore = "00" + Score;
        }
        else
        {
            if ((Score > 9) && (Score < 100))
            {
                formatScore = "0" + Score;
            }
            else
            {
                if ((Score > 99) && (Score < 1000))
                {
                    formatScore = "" + Score;
                }
                else
                {
                    formatScore = Score.ToString("#,#");
                }
            }
        }
    }
}
