/*
 * Each frame writes the player's elapsed puzzle time, CS_StartPuzzleScript.pYourTime, into this
 * object's Text with a seconds suffix.
 */
using UnityEngine;
using UnityEngine.UI;
public class CS_M1YourTimeScript : MonoBehaviour
{
    private Text displayTime;

    private float yourTime;

    void Start()
    {
        displayTime = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        yourTime = CS_StartPuzzleScript.pYourTime;
        displayTime.text = yourTime + " Sec.";
    }
}
