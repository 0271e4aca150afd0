/*
 * Shows the shared player score in a UI Text, rewritten every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CS_MCyourscore : MonoBehaviour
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
        Score = CS_StartLevel1.gPlayerScore;

        fomatScore();
        totalScoretext.text = formatScore ?? "";
    }

    /// <summary>
    /// Scores under 1000 are padded to three digits, so 0 shows as 000 and 42 as 042. A score of
    /// 1000 or more gets the current culture's group separators, so 12345 shows as 12,345 with
    /// commas.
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
