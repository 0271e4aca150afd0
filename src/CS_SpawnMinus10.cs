using UnityEngine;

/// <summary>
/// Shows a -10 popup when showMinus10 is set, then clears the flag on the next frame.
/// </summary>
public class CS_SpawnMinus10 : MonoBehaviour
{
    [SerializeField] private GameObject minus10;
    private int pCondition;
    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.showMinus10 == true && pCondition == 0) {
            GameObject clone = Instantiate(minus10, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(clone.gameObject, 2);
            pCondition = 1;
        }
        // Clearing the flag here, one frame later, makes each request produce exactly one popup.
        if (pCondition == 1)
        {
            CS_StartHM.showMinus10 = false;
            pCondition = 0;
        }
    }
}
