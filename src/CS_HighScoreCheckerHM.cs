/*
 * Records the finished score in a three-place table kept in PlayerPrefs. SubmitButton picks the
 * entry name and reloads all six stored values. The score goes in at the first place it beats, and
 * lower entries shift down. The table is written back only when a place changes, and then the
 * game-over panel opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_HighScoreCheckerHM : MonoBehaviour
{
   private string tempname;
    // Start is called before the first frame update
    void Start()
    {
        tempname = "";
    }

    public void SubmitButton()
    {        
        // An empty user name is replaced with a default so the table always gets a name.
        if(string.IsNullOrEmpty(CS_GetUserName.userID)) { tempname = "Bubbaloo"; } else { tempname = CS_GetUserName.userID; }

        RetriveData();
        CheckHighScorePlacing();

        globalCS.PanelState = 23; // gameover
    }
  
    /// <summary>
    /// Keys not yet stored read as 0 and the empty string, PlayerPrefs' defaults, so a first run
    /// compares against zeros.
    /// </summary>
    private void RetriveData()
    {

        globalCS.gBestScore1HM = PlayerPrefs.GetInt("DORVITEC_BestScore1HM");
        globalCS.gBestScore2HM = PlayerPrefs.GetInt("DORVITEC_BestScore2HM");
        globalCS.gBestScore3HM = PlayerPrefs.GetInt("DORVITEC_BestScore3HM");
        globalCS.gName1HM = PlayerPrefs.GetString("DORVITEC_Name1HM");
        globalCS.gName2HM = PlayerPrefs.GetString("DORVITEC_Name2HM");
        globalCS.gName3HM = PlayerPrefs.GetString("DORVITEC_Name3HM");
    }

    /// <summary>
    /// Strict comparisons rank a tie below the existing entry. With 50/30/10 and a score of 40, the
    /// first test fails and the second passes, so 30 moves to third and the table becomes 50/40/30;
    /// the old 10 drops out. Each return keeps the lower tests from inserting the score a second
    /// time.
    /// </summary>
    private void CheckHighScorePlacing()
    {
        if (CS_StartHM.gPlayerScoreHM > globalCS.gBestScore1HM)
        {
            globalCS.gBestScore3HM = globalCS.gBestScore2HM;
            globalCS.gBestScore2HM = globalCS.gBestScore1HM;
            globalCS.gBestScore1HM = CS_StartHM.gPlayerScoreHM;

            globalCS.gName3HM = globalCS.gName2HM;
            globalCS.gName2HM = globalCS.gName1HM;
            globalCS.gName1HM = tempname;

            writeBack();
            return;

        }
        if (CS_StartHM.gPlayerScoreHM > globalCS.gBestScore2HM)
        {
            globalCS.gBestScore3HM = globalCS.gBestScore2HM;
            globalCS.gBestScore2HM = CS_StartHM.gPlayerScoreHM;

            globalCS.gName3HM = globalCS.gName2HM;
            globalCS.gName2HM = tempname;
            
            writeBack();
            return;
        }
        if (CS_StartHM.gPlayerScoreHM > globalCS.gBestScore3HM)
        {
            globalCS.gBestScore3HM = CS_StartHM.gPlayerScoreHM;

            globalCS.gName3HM = tempname;

            writeBack();
        }
    }
    private void writeBack() 
    {
        PlayerPrefs.SetInt("DORVITEC_BestScore1HM", globalCS.gBestScore1HM);
        PlayerPrefs.SetInt("DORVITEC_BestScore2HM", globalCS.gBestScore2HM);
        PlayerPrefs.SetInt("DORVITEC_BestScore3HM", globalCS.gBestScore3HM);
        PlayerPrefs.SetString("DORVITEC_Name1HM", globalCS.gName1HM);
        PlayerPrefs.SetString("DORVITEC_Name2HM", globalCS.gName2HM);
        PlayerPrefs.SetString("DORVITEC_Name3HM", globalCS.gName3HM);
    }
}
