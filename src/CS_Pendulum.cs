/*
 * Keeps a hinged body swinging: Start gives it an initial spin of velocityThreshold, and each
 * frame Push raises its angular speed back to that threshold when it is tilted within a push
 * range, turning the same way and moving slower than the threshold.
 */
using UnityEngine;

public class CS_Pendulum : MonoBehaviour
{

    public Rigidbody2D rb2d;
    public float leftPushRange;
    public float rightPushRange;
    public float velocityThreshold;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        rb2d.angularVelocity = velocityThreshold;
    }

    // Update is called once per frame
    void Update()
    {
        Push();
    }

    public void Push()
    {
        // The z component of the rotation quaternion is compared, so the push ranges are in
        // quaternion units, not degrees; leftPushRange must be negative for the second branch ever
        // to run.
        if (transform.rotation.z > 0 && transform.rotation.z < rightPushRange && rb2d.angularVelocity > 0 && rb2d.angularVelocity < velocityThreshold)
        {
            rb2d.angularVelocity = velocityThreshold;
        }
        else if (transform.rotation.z < 0 && transform.rotation.z > leftPushRange && rb2d.angularVelocity < 0 && rb2d.angularVelocity > (velocityThreshold * -1))
        {
            rb2d.angularVelocity = velocityThreshold * -1;
        }
    }
}
