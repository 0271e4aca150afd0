/*
 * Each frame sets this object's Text to the name of the current puzzle mode. Modes 1 and 2 have
 * their own labels, and every other value, including 3, shows the free-play label.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_DisplayModeType : MonoBehaviour
{
    private Text displayMode;

    // Use this for initialization
    void Start()
    {
        displayMode = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update() { 

        if(CS_StartPuzzleScript.gPuzzleMode == 1)
        {
            displayMode.text = "Quick Draw";
        }
        else
        {
            if (CS_StartPuzzleScript.gPuzzleMode == 2)
            {
                displayMode.text = "Time Blitz";
            }
            else
            {
                displayMode.text = "Free Play";
            }
        }
    }
}
