/*
 * Moves a platform back and forth between pos1 and pos2 at speed units per second, first heading
 * for startPos, and pauses while the game state is 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_MovingPlatform : MonoBehaviour
{
    public Transform pos1;
    public Transform pos2;

    public float speed;

    public Transform startPos;

    Vector3 nextPos;

    // Start is called before the first frame update
    void Start()
    {
        nextPos = startPos.position;
    }

    // Update is called once per frame
    void Update()
    {
        if(globalCS.gGameState == 0)
        {
            return;
        }

        // MoveTowards stops exactly on its target, so these checks catch each arrival and switch
        // the destination to the other end.
        if(transform.position == pos1.position)
        {
            nextPos = pos2.position;
        }
        if (transform.position == pos2.position)
        {
            nextPos = pos1.position;
        }
        transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);
    }

    private void OnDrawGizmos()
    {
        // Draws the path between the two ends in the editor's scene view.
        Gizmos.DrawLine(pos1.position, pos2.position);
    }
}
