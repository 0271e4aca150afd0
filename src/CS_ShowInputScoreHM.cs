/*
 * Shows the current CS_StartHM.gPlayerScoreHM without a label, padded like the other score
 * displays: 9 reads "009", 99 reads "099", 999 stays "999", and 2500 reads "2,500" under comma
 * grouping.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowInputScoreHM : MonoBehaviour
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
        Score = CS_StartHM.gPlayerScoreHM;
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
