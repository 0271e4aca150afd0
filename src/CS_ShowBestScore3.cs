/*
 * Loads the third best score from player preferences into a shared global at startup. Each frame
 * it copies that global into the attached Text, formatted by fomatScore.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the third stored best score, zero-padded to three digits below 1000, e.g. 7 becomes
/// "007" and 42 becomes "042".
/// </summary>
public class CS_ShowBestScore3 : MonoBehaviour
{
    private Text totalScoretext;
    private int Score;

    private string formatScore;

    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = null;

        // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install shows "000".
        globalCS.gBestScore3 = PlayerPrefs.GetInt("HFP_BestScore3");
        formatScore = null;
    }

    void Update()
    {
        Score = globalCS.gBestScore3;
        fomatScore();

        totalScoretext.text = formatScore;
    }

    void fomatScore()
    {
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

        // From 1000 upward the fall-through adds group separators: for example, 12345 becomes
        // "12,345" under a comma culture.
        if (Score > 99 && Score < 1000)
        {
            formatScore = "" + Score;
            return;
        }

        //format
        formatScore = $"{Score:#,#}";
    }
}
