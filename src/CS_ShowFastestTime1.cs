/*
 * On Start, loads the first-place best time from PlayerPrefs into globalCS.gBestTime1, which is 0
 * when nothing is saved. Each frame it shows that value, zero-padded, in this object's Text, so
 * later writes to gBestTime1, such as those from CS_BestTimeChecker, appear on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowFastestTime1 : MonoBehaviour 
{
    private Text totalScoretext;
    private int Score;
    private string formatScore;

    // Use this for initialization
    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = null;


        /** load db **/
        globalCS.gBestTime1 = PlayerPrefs.GetInt("HFP_BestTime1");
        formatScore = null;

    }

    // Update is called once per frame
    void Update()
    {
        Score = globalCS.gBestTime1;
        fomatScore();
        totalScoretext.text = formatScore + " Sec.";


    }

    /// <summary>
    /// Values below 10 get two leading zeros, 10 to 99 get one, 100 to 999 get none, and 1000 or
    /// more get digit grouping: 0 shows "000", 5 shows "005" and 2500 shows "2,500".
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
