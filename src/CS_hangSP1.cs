/*
 * Spawns one deadMan prefab at this object's position, lowered by a random offset between yMin and
 * yMax, when the miss count equals deadManID. pCondition then blocks further spawns until the
 * hangman state reaches 50.
 */
using UnityEngine;

public class CS_hangSP1 : MonoBehaviour
{
    [Header("GAMEOBJECT")]
    [SerializeField] GameObject deadMan;

    [Header("SETTING")]
    [SerializeField] int deadManID;
    [SerializeField] float yMin;
    [SerializeField] float yMax = 0.05f;
    float yOffset;

    int pCondition;

    private void Start()
    {
        pCondition = 0;
    }

    void Update()
    {
        if(CS_StartHM.gMiss == deadManID && pCondition == 0)
        {
            yOffset = Random.Range(yMin, yMax);

            Instantiate(deadMan, new Vector3(transform.position.x, transform.position.y - yOffset, transform.position.z), transform.rotation);

            pCondition = 1;
        }

        // State 50 rearms the spawner, so the figure can appear again when the misses next equal
        // deadManID.
        if(pCondition == 1 && CS_StartHM.gHangmanState == 50)
        {
            pCondition = 0;
        }
    }
}
