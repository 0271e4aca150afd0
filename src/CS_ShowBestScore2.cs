/*
 * Loads the second best score from PlayerPrefs into globalCS.gBestScore2 on start, then writes it
 * to this Text every frame, formatted by fomatScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowBestScore2 : MonoBehaviour
{
    private Text totalScoretext;
    private int Score;
    private string formatScore;
    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = null;
        globalCS.gBestScore2 = PlayerPrefs.GetInt("HFP_BestScore2");
        formatScore = null;
    }

    // Update is called once per frame
    void Update()
    {
        Score = globalCS.gBestScore2;
        fomatScore();
        totalScoretext.text = formatScore ?? "";
    }

    /// <summary>
    /// Pads to three digits, e.g. 5 becomes 005 and 80 becomes 080; from 1000 up it uses the
    /// current culture's group separator, e.g. 3400 becomes 3,400.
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
