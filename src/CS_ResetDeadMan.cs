using UnityEngine;

/// <summary>
/// Removes the hanging figure when a new word starts (state 50).
/// </summary>
public class CS_ResetDeadMan : MonoBehaviour
{
    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (pCondition == 0 && CS_StartHM.gHangmanState == 50) {Destroy(gameObject); }
    }
}
