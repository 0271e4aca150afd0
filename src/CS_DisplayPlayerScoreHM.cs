/*
 * Displays the running player score after "PLAYER : " with three-digit padding. Whenever the score
 * passes globalCS.gHighScoreHM it raises that value, so the hi-score display follows a new record
 * live.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_DisplayPlayerScoreHM : MonoBehaviour
{
    Text totalScoretext;
    private int Score;
    private string formatScore;

    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        totalScoretext = GetComponent<Text>();
        formatScore = ""; 
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Score = CS_StartHM.gPlayerScoreHM;
        if (Score > globalCS.gHighScoreHM) { globalCS.gHighScoreHM = Score; }
        fomatScore();
        totalScoretext.text = "PLAYER : " + formatScore;

    }
    private void fomatScore()
    {
        // A score of 0 shows as "000"; 250 needs no padding and shows as "250".
        if (Score < 10) { formatScore = "00" + Score; }
        if (Score > 9 && Score < 100) { formatScore = "0" + Score; }
        if (Score > 99 && Score < 1000) { formatScore = "" + Score; }
        if (Score > 999) { formatScore = Score.ToString("#,#"); } 
    }
}
