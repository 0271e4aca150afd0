using UnityEngine;
using UnityEngine.UI;

public class CS_ShowBestName2P : MonoBehaviour
{
    private Text userBest;
    private int pCondition;

    // Use this for initialization
    void Start()
    {
        userBest = GetComponent<Text>();
        // Loaded once; Update mirrors the global, so a newly saved name appears without reloading.
        globalCS.gName2P = PlayerPrefs.GetString("HFP_Name2P");

        pCondition = 0;

    }

    // Update is called once per frame
    void Update()
    {
        userBest.text = globalCS.gName2P ?? "";


    }
}
