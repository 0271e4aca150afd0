/*
 * Keeps a three-place fastest-time table in PlayerPrefs. SubmitButton chooses the player's name,
 * loads the stored times and names into globalCS, and inserts the current time into the first slot
 * it beats. The table is written back only when it changed. Then the first-place time is copied to
 * gBestTime and a panel state is chosen by puzzle mode.
 */
using UnityEngine;

public class CS_BestTimeChecker : MonoBehaviour
{
    private string tempname;
    // Use this for initialization
	void Start ()
    {
        tempname = "";
        
	}

    public void SubmitButton()
    {
        if (string.IsNullOrEmpty(CS_GetUserName.userID))
        {
            // A null or empty user ID falls back to a fixed name, so every table entry has a name.
            tempname = "Bubbaloo";
        }
        else
        {
            tempname = CS_GetUserName.userID;
        }

        // The order matters: the table must be loaded before placing, and gBestTime is read only
        // after placing so that a new record shows at once.
        RetriveData();
        CheckHighScorePlacing();
        globalCS.gBestTime = globalCS.gBestTime1;
      
        // Mode 1 goes to panel 36 and mode 2 to panel 34; any other mode leaves PanelState
        // unchanged.
        if (CS_StartPuzzleScript.gPuzzleMode == 1)
        {

            globalCS.PanelState = 36;
        }
        if (CS_StartPuzzleScript.gPuzzleMode == 2)
        {

            globalCS.PanelState = 34;
        }
        
    }

    private void RetriveData()
    {
        /** load db **/
        globalCS.gBestTime1 = PlayerPrefs.GetInt("HFP_BestTime1");
        globalCS.gBestTime2 = PlayerPrefs.GetInt("HFP_BestTime2");
        globalCS.gBestTime3 = PlayerPrefs.GetInt("HFP_BestTime3");

        globalCS.gName1P = PlayerPrefs.GetString("HFP_Name1P");
        globalCS.gName2P = PlayerPrefs.GetString("HFP_Name2P");
        globalCS.gName3P = PlayerPrefs.GetString("HFP_Name3P");
    }
    /// <summary>
    /// The current time is checked against slots one to three in turn and placed in the first slot
    /// it is strictly below. Entries under that slot move down one place and the old third is
    /// dropped, with names moving in step. Example: a table of 30, 40, 50 and a time of 35 gives
    /// 30, 35, 40. A tie does not place.
    /// </summary>
    private void CheckHighScorePlacing()
    {
        if (CS_StartPuzzleScript.pYourTime < globalCS.gBestTime1)
        {
            globalCS.gBestTime3 = globalCS.gBestTime2;
            globalCS.gBestTime2 = globalCS.gBestTime1;
            // The time is truncated to an int before it is stored.
            globalCS.gBestTime1 = (int)CS_StartPuzzleScript.pYourTime;

            globalCS.gName3P = globalCS.gName2P;
            globalCS.gName2P = globalCS.gName1P;
            globalCS.gName1P = tempname;

            writeBack();
        }
        else
        {
            if (CS_StartPuzzleScript.pYourTime < globalCS.gBestTime2)
            {
                globalCS.gBestTime3 = globalCS.gBestTime2;
                globalCS.gBestTime2 = (int)CS_StartPuzzleScript.pYourTime;

                globalCS.gName3P = globalCS.gName2P;
                globalCS.gName2P = tempname;

                writeBack();
            }
            else
            {
                if (CS_StartPuzzleScript.pYourTime < globalCS.gBestTime3)
                {
                    globalCS.gBestTime3 = (int)CS_StartPuzzleScript.pYourTime;
                    globalCS.gName3P = tempname;

                    writeBack();
                }
            }
        }
    }

    /// <summary>
    /// Saves all six table entries, including those that did not change.
    /// </summary>
    private void writeBack()
    {
        PlayerPrefs.SetInt("HFP_BestTime1", globalCS.gBestTime1);
        PlayerPrefs.SetInt("HFP_BestTime2", globalCS.gBestTime2);
        PlayerPrefs.SetInt("HFP_BestTime3", globalCS.gBestTime3);

        PlayerPrefs.SetString("HFP_Name1P", globalCS.gName1P);
        PlayerPrefs.SetString("HFP_Name2P", globalCS.gName2P);
        PlayerPrefs.SetString("HFP_Name3P", globalCS.gName3P);
    }
}
