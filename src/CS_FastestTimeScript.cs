using UnityEngine;
using UnityEngine.UI;

public class CS_FastestTimeScript : MonoBehaviour {

    private Text displayTime;
    private float BestTime;

	// Use this for initialization
	void Start ()
    {
        displayTime = GetComponent<Text>();
	}

    // Update is called once per frame
    void Update()
    {
        BestTime = globalCS.gBestTime;
        // Unpadded, unlike CS_DisplayFastestTime: 7 shows as "7 Sec.".
        displayTime.text = BestTime + " Sec.";
    }
}
