using UnityEngine;
using UnityEngine.UI;

public class CS_SheepValue : MonoBehaviour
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

    // Update is called once per frame
    void Update()
    {
        Score = CS_StartLevel1.gSheep;
        // Rewritten every frame, so the label follows the count with no change notification.
        totalScoretext.text = "SHEEP : " + Score + " / 10";
    }
}
