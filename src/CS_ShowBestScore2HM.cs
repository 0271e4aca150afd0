/*
 * Shows the second-best stored score. Start loads it from PlayerPrefs into globalCS.gBestScore2HM,
 * reading 0 if it is missing. Update formats the shared value every frame, so a change made by
 * CS_HighScoreCheckerHM appears at once, padded so that 5 reads "005".
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowBestScore2HM : MonoBehaviour
{
    Text totalScoretext;
    private int Score;
    private string formatScore;
    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = "";

        globalCS.gBestScore2HM = PlayerPrefs.GetInt("DORVITEC_BestScore2HM");
        formatScore = "";

    }

    // Update is called once per frame
    void Update()
    {
        Score = globalCS.gBestScore2HM;
        fomatScore();
        totalScoretext.text = formatScore;
    }
    private void fomatScore()
    {
        if (Score < 10) { formatScore = "00" + Score; }
        if (Score > 9 && Score < 100) { formatScore = "0" + Score; }
        if (Score > 99 && Score < 1000) { formatScore = "" + Score; }
        if (Score > 999) { formatScore = Score.ToString("#,#"); }
    }
}
