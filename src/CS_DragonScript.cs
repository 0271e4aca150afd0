/*
 * Drops fireballs from a dragon when the player passes beneath it. While the game state is
 * nonzero, FixedUpdate casts a line straight down from castPos against the Player layer. On the
 * first step that line hits, it schedules shootFireBall 0.2 seconds later, and the player must
 * leave the line before another shot is queued. Update keeps facingDirection in step with the
 * object's y rotation, and shootFireBall reads it to pick the left or right fireball prefab,
 * spawning it at fireSp.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_DragonScript : MonoBehaviour
{
    [SerializeField] private Transform castPos;
    [SerializeField] private float baseCastDist;

    [SerializeField] private Transform fireSp;
    private float firespX;

    private Rigidbody2D rb2d;
    private Animator animator;

    private Rigidbody2D rbd2;

    private bool isPlayerDetected;
    /// <summary>
    /// Only ever LEFT or RIGHT, and rewritten from the rotation every frame, so setting it
    /// elsewhere has no lasting effect.
    /// </summary>
    private string facingDirection;

    private const string LEFT = "left";
    private const string RIGHT = "right";

    public GameObject rightFireBall;
    public GameObject leftFireBall;

    private AudioSource dragonSnd;

    // Start is called before the first frame update
    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        // Expects at least one AudioSource on the object, because indexing an empty array throws.
        dragonSnd = audios[0];
        rb2d = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        isPlayerDetected = false;
        facingDirection = RIGHT;
    }

    // Update is called once per frame
    void Update()
    {
        // This is an exact float compare, so any y angle other than exactly 0, such as 180, counts
        // as facing left.
        if(this.gameObject.transform.eulerAngles.y == 0)
        {
            facingDirection = RIGHT;
        }
        else
        {
            facingDirection = LEFT;
        }
    }

    private void FixedUpdate()
    {
        if (globalCS.gGameState == 0)
        {
            return;
        }

        float castDist = baseCastDist;

        Vector3 targetPos = castPos.position;
        // The detector line runs downward by baseCastDist; for example, castPos at y = 4 with
        // baseCastDist 3 tests down to y = 1.
        targetPos.y -= castDist;
        Debug.DrawLine(castPos.position, targetPos, Color.green);
       
        // Shifting 1 left by the layer index builds a mask that holds only the Player layer.
        if (Physics2D.Linecast(castPos.position, targetPos, 1 << LayerMask.NameToLayer("Player")))
        {
            // Only the step on which the player comes below queues a fireball.
            if (!isPlayerDetected) { Invoke("shootFireBall", 0.2f); }
            isPlayerDetected = true;
           
        }
        else
        {
            // Clearing the flag here is what lets the next detection queue a new shot.
            isPlayerDetected = false;
        }
    }

    void shootFireBall()
    {
        // The roar is not restarted if it is still playing from an earlier shot.
        if(!dragonSnd.isPlaying)
            dragonSnd.Play();

        if (facingDirection == RIGHT)
        {
            // The spawn takes fireSp's x and y but the dragon's own z, and copies the dragon's
            // rotation.
            Instantiate(rightFireBall, new Vector3(fireSp.transform.position.x, fireSp.transform.position.y, this.transform.position.z), this.transform.rotation);

        }else if(facingDirection == LEFT)
        {
            Instantiate(leftFireBall, new Vector3(fireSp.transform.position.x, fireSp.transform.position.y, this.transform.position.z), this.transform.rotation);

        }

    }
}
