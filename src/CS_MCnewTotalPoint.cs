/*
 * Shows the shared player score plus 1000 in a UI Text, rewritten every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CS_MCnewTotalPoint : MonoBehaviour
{
    private Text totalScoretext;
    private int Score;
    private string formatScore;

    private int pCondition;

    // Start is called before the first frame update
    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = null;

        pCondition = 0;
    }

    void Update()
    {
        Score = CS_StartLevel1.gPlayerScore + 1000;
       
        fomatScore();
        totalScoretext.text = formatScore ?? "";
    }

    /// <summary>
    /// Values under 1000 are zero-padded to three digits, so 7 becomes 007. From 1000 up, "#,#"
    /// adds the current culture's group separators, so 1500 shows as 1,500 with commas. With 1000
    /// added, any score of 0 or more takes that last branch.
    /// </summary>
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

        if (Score > 99 && Score < 1000)
        {
            formatScore = "" + Score;
            return;
        }

        formatScore = Score.ToString("#,#");
    }
}
