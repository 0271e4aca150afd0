/*
 * Records the finished game's score in a top-three table kept in PlayerPrefs. SubmitButton picks
 * the name to store and loads the three saved scores and names into globalCS. It then inserts the
 * score where it beats an entry, saving only when the table changed, and finally sets PanelState
 * to 13.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class CS_HighScoreChecker : MonoBehaviour
{
    private string tempname;

    // Start is called before the first frame update
    void Start()
    {
        tempname = "";
    }

    public void SubmitButton()
    {

        // An empty or unset name field falls back to a default name.
        if(string.IsNullOrEmpty(CS_GetUserName.userID))
        {
            tempname = "Bubbaloo";
        }
        else
        {
            tempname = CS_GetUserName.userID;
        }

        RetriveData();
        CheckHighScorePlacing();
        globalCS.PanelState = 13;
    }

    private void RetriveData()
    {
        // Missing keys read back as 0 and an empty string, so on the first run any score above 0
        // takes first place.
        globalCS.gBestScore1 = PlayerPrefs.GetInt("HFP_BestScore1");
        globalCS.gBestScore2 = PlayerPrefs.GetInt("HFP_BestScore2");
        globalCS.gBestScore3 = PlayerPrefs.GetInt("HFP_BestScore3");
        globalCS.gName1 = PlayerPrefs.GetString("HFP_Name1");
        globalCS.gName2 = PlayerPrefs.GetString("HFP_Name2");
        globalCS.gName3 = PlayerPrefs.GetString("HFP_Name3");
    }

    private void CheckHighScorePlacing()
    {
        // The checks run from first place down and each returns after saving, so a score lands in
        // exactly one slot; the strict comparison means a tie never displaces an entry. Example:
        // with a table of 50, 30, 10, a score of 40 fails this check and passes the next, giving
        // 50, 40, 30.
        if (CS_StartLevel1.gPlayerScore > globalCS.gBestScore1)
        {
            // brand new high score - move all 3 places down 
            globalCS.gBestScore3 = globalCS.gBestScore2;
            globalCS.gBestScore2 = globalCS.gBestScore1;
            globalCS.gBestScore1 = CS_StartLevel1.gPlayerScore;

            globalCS.gName3 = globalCS.gName2;
            globalCS.gName2 = globalCS.gName1;
            globalCS.gName1 = tempname;

            writeBack();
            return;
        }

        if (CS_StartLevel1.gPlayerScore > globalCS.gBestScore2)
        {
            // move second place down 
            globalCS.gBestScore3 = globalCS.gBestScore2;
            globalCS.gBestScore2 = CS_StartLevel1.gPlayerScore;
            
            globalCS.gName3 = globalCS.gName2;
            globalCS.gName2 = tempname;

            writeBack();

            return;
        }

        if (CS_StartLevel1.gPlayerScore > globalCS.gBestScore3)
        {
            globalCS.gBestScore3 = CS_StartLevel1.gPlayerScore;
            globalCS.gName3 = tempname;

            writeBack();
            
        }
    }

    /// <summary>
    /// Rewrites all six keys from globalCS, including the ones that did not change.
    /// </summary>
    private void writeBack()
    {
        PlayerPrefs.SetInt("HFP_BestScore1", globalCS.gBestScore1);
        PlayerPrefs.SetInt("HFP_BestScore2", globalCS.gBestScore2);
        PlayerPrefs.SetInt("HFP_BestScore3", globalCS.gBestScore3);
        PlayerPrefs.SetString("HFP_Name1", globalCS.gName1);
        PlayerPrefs.SetString("HFP_Name2", globalCS.gName2);
        PlayerPrefs.SetString("HFP_Name3", globalCS.gName3);
    }
}
