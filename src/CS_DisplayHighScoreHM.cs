/*
 * Displays globalCS.gHighScoreHM after "HI-SCORE : " with zero padding, reading it again every
 * frame so live changes show.
 */
using UnityEngine;
using UnityEngine.UI;
public class CS_DisplayHighScoreHM : MonoBehaviour
{
    Text totalScoretext;
    private int Score;
    private string formatScore;
    // Start is called before the first frame update
    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = "";

    }

    // Update is called once per frame
    void Update()
    {
        Score = globalCS.gHighScoreHM;
        fomatScore();

        totalScoretext.text = "HI-SCORE : " + formatScore;

    }
    /// <summary>
    /// Picks one of four formats by size: 7 gives "007", 42 gives "042", 1234 gives "1,234" where
    /// the culture groups digits with commas.
    /// </summary>
    private void fomatScore()
    { if (Score < 10) { formatScore = "00" + Score; }
        if (Score > 9 && Score < 100) { formatScore = "0" + Score; }
        if (Score > 99 && Score < 1000) { formatScore = "" + Score; }
        if (Score > 999) { formatScore = Score.ToString("#,#"); }     
    }
}
