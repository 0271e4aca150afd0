using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the name in third place, loaded from storage at start and kept in step with globalCS
/// afterwards.
/// </summary>
public class CS_ShowBestName3HM : MonoBehaviour
{
    private Text userBest;
    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        userBest = GetComponent<Text>();
        globalCS.gName3HM = PlayerPrefs.GetString("DORVITEC_Name3HM");
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        userBest.text = globalCS.gName3HM;
    }
}
