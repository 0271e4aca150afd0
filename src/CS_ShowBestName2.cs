/*
 * Loads the second best name from PlayerPrefs into globalCS.gName2 on start, then copies it into
 * this Text every frame, so later changes appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowBestName2 : MonoBehaviour
{
    private Text userBest;
    private int pCondition;
    void Start()
    {
        userBest = GetComponent<Text>();
        globalCS.gName2 = PlayerPrefs.GetString("HFP_Name2");
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        userBest.text = globalCS.gName2 ?? "";
    }
}
