/*
 * Moves this object back and forth between pos1 and pos2 while the puzzle state is below 0, at a
 * speed that changes randomly each frame. The path is drawn as an editor gizmo.
 */
using UnityEngine;

public class CS_MovingCircle : MonoBehaviour {

    public Transform pos1;
    public Transform pos2;

    public float speed;

    public Transform startPos;

    private float speedVariant;

    private Vector3 nextPos;

	// Use this for initialization
	void Start () {
	
        // The object first heads toward startPos. The target switches only when the object sits
        // exactly on an endpoint, which MoveTowards reaches without overshooting.
        nextPos = startPos.position;

	}
	
	// Update is called once per frame
	void Update () {
	
        if (CS_StartPuzzleScript.gPuzzleState > -1)
        {
            return;
        }

        if(transform.position == pos1.position)
        {
            nextPos = pos2.position;
        }

        if (transform.position == pos2.position)
        {
            nextPos = pos1.position;
        }
        // Each frame adds 1 to 5 units per second, so with a speed of 2 the rate varies between 3
        // and 7.
        speedVariant = Random.Range(1f, 5f);
        transform.position = Vector3.MoveTowards(transform.position, nextPos, (speed + speedVariant) * Time.deltaTime);

	}

    void OnDrawGizmos()
    {

        Gizmos.DrawLine(pos1.position, pos2.position);
    }
}
