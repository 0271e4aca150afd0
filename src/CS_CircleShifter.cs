/*
 * When the puzzle state reaches -4, this object moves sideways by a random amount between the
 * serialized bounds. Two seconds after the state reaches 0, it moves by the same amount again and
 * five units down. pCondition keeps the -4 step to one run until state 0 is seen.
 */
using UnityEngine;

public class CS_CircleShifter : MonoBehaviour
{
    [SerializeField]
    private float leftValue;
    [SerializeField]
    private float rightValue;
    private float xoffSet;
    private int pCondition;

    // Use this for initialization
	void Start ()
    {
        pCondition = 0;
	}
	
    void Update()
    {
        if (pCondition == 0 && CS_StartPuzzleScript.gPuzzleState == -4)
        {
            xoffSet = Random.Range(leftValue, rightValue);
            transform.position = new Vector2(transform.position.x + xoffSet, transform.position.y);
            pCondition = 1;
        }

        if (pCondition == 1 && CS_StartPuzzleScript.gPuzzleState == 0)
        {
            Invoke("delaycircle",2.0f);
            pCondition = 0;
        }
    }

    void delaycircle()
    {
        transform.position = new Vector2(transform.position.x + xoffSet , transform.position.y - 5f);
        pCondition = 0;
    }
}
