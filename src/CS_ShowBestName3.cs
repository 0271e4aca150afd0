/*
 * Loads the third best name from PlayerPrefs into globalCS.gName3 on start, then copies it into
 * this Text every frame, so later changes appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ShowBestName3 : MonoBehaviour
{
    private Text userBest;
    private int pCondition;
    void Start()
    {
        userBest = GetComponent<Text>();
        globalCS.gName3 = PlayerPrefs.GetString("HFP_Name3");
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        userBest.text = globalCS.gName3 ?? "";
    }
}
