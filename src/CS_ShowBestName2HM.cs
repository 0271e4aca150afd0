using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the name in second place, loaded from storage at start and kept in step with globalCS
/// afterwards.
/// </summary>
public class CS_ShowBestName2HM : MonoBehaviour
{
    private Text userBest;
    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        userBest = GetComponent<Text>();
        globalCS.gName2HM = PlayerPrefs.GetString("DORVITEC_Name2HM");
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        userBest.text = globalCS.gName2HM;
    }
}
