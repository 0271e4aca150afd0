using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dims the clue button when the player has under 10 points or all 5 clues are used.
/// </summary>
public class CS_ClueActvationScript : MonoBehaviour
{
    Image images;
   
    // Start is called before the first frame update
    void Start()
    { 
        images = GetComponent<Image>();       
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gPlayerScoreHM < 10 || CS_StartHM.gClueUsed == 5 ) 
        {
            Color originalColor = GetComponent<Image>().color;
            originalColor.a = 0.25f;
            images.color = originalColor;
        }
        else
        {
            Color originalColor = GetComponent<Image>().color;
            originalColor.a = 1f;
            images.color = originalColor;
        }
    }

    // A clue costs 10 points and shows the -10; one at a time, five a game, only while playing.
    public void ClueButton()
    {
        if (CS_StartHM.gHangmanState == 0 && CS_StartHM.gPlayerScoreHM > 9 && CS_StartHM.gClueUsed < 5 && CS_StartHM.isClueActive == false)
        {
            CS_StartHM.gPlayerScoreHM -= 10;
            CS_StartHM.gClueUsed++;
            CS_StartHM.isClueActive = true;
            CS_StartHM.showMinus10 = true;
        }
    }
}
