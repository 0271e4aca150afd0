using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the name in first place, loaded from storage at start and kept in step with globalCS
/// afterwards.
/// </summary>
public class CS_ShowBestName1HM : MonoBehaviour
{
    private Text userBest;
    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        userBest = GetComponent<Text>();
        globalCS.gName1HM = PlayerPrefs.GetString("DORVITEC_Name1HM");
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        userBest.text = globalCS.gName1HM;
    }
}
