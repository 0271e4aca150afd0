using UnityEngine;

/// <summary>
/// Spawns one hint each time the puzzle hint turns on.
/// </summary>
public class CS_PuzzleHint : MonoBehaviour
{
    [SerializeField] private GameObject hint;
    [SerializeField] private Transform hintSP;
    private int pCondition;
    private GameObject Clone;

    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // pCondition makes this fire once per activation; it rearms only after the flag goes false
        // again.
        if(CS_StartPuzzleScript.isPuzzleHintActive == true && pCondition == 0 )
        {

            Instantiate(hint, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation);
            pCondition = 1;
        }

        if(CS_StartPuzzleScript.isPuzzleHintActive == false && pCondition == 1) { pCondition = 0; }
    }
}
