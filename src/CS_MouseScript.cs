/*
 * Drives a patrolling mouse enemy that is destroyed once three tagged triggers overlap it at once.
 * FixedUpdate walks it at a random speed chosen in Start and turns it at walls and ledges, found
 * by two line casts from castPos against the Platform layer. Movement stops while the game state
 * is 0 or 100. Three flags follow contact with colliders tagged onTop1, onTop2 and onTop3. When
 * all three are set, Update calls KillMouse, which spawns effects, adds a point and removes the
 * mouse. Touching the player costs one health and shows an attack effect until contact ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_MouseScript : MonoBehaviour
{
    private Rigidbody2D rb2d;
    [Header("Game Objects")]
    [SerializeField] private Object destructableRef;
    public GameObject effect;
    public GameObject attackEffect;
    private GameObject attackClone;
    [Header("Detector Setting")]
    [SerializeField] private Transform castPos;
    [SerializeField] private float baseCastDist;
    
    private const string LEFT = "left";
    private const string RIGHT = "right";

    private string facingDirection;
    /// <summary>
    /// Captured in Start so that every flip mirrors the original scale instead of compounding
    /// earlier flips.
    /// </summary>
    private Vector3 baseScale;

    private float moveSpeed;

    /// <summary>
    /// Only ever set to 0 here, so the kill check in Update stays live for the mouse's whole life.
    /// </summary>
    private int pCondition;
    private bool setTrigger1;
    private bool setTrigger2;
    private bool setTrigger3;

    private bool isAttacking;
    private float fightOffset;

    private AudioSource audioPlayerHurt;
   
    // Start is called before the first frame update
    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        audioPlayerHurt = audios[0];
        baseScale = transform.localScale;
        facingDirection = RIGHT;
        rb2d = GetComponent<Rigidbody2D>();
        pCondition = 0;
        setTrigger1 = false;
        setTrigger2 = false;
        setTrigger3 = false;
        isAttacking = false;
        // Float Random.Range includes both ends, so each mouse walks at 0.75 to 1.75 units per
        // second.
        moveSpeed = Random.Range(0.75f, 1.75f);
    }

    // Update is called once per frame
    void Update()
    {

        if (pCondition == 0)
        {
            // Each flag is set on entering and cleared on leaving its tagged trigger, so all three
            // must overlap at the same time.
            if (setTrigger1 == true && setTrigger2 == true && setTrigger3 == true)
            {
                KillMouse();
            }
        }
        
    }

    void KillMouse()
    {
        Instantiate(effect, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
        GameObject clone = (GameObject)Instantiate(destructableRef);
        clone.transform.position = transform.position;
        // Each kill raises the score by one and lowers the shared mouse count by one; the Destroy
        // right after ends Update calls, so one mouse is counted once.
        CS_StartLevel1.gPlayerScore++;
        CS_StartLevel1.globalMouseCount--;
        Destroy(this.gameObject);
    }

    private void FixedUpdate()
    {
        if(globalCS.gGameState == 0 || globalCS.gGameState == 100)
        {
            return;
        }

        float vx = moveSpeed;

        if (facingDirection == LEFT)
        {
            vx = -moveSpeed;
        }

        // Only x is driven, and the current y velocity is kept, so gravity and falling stay with
        // physics.
        rb2d.velocity = new Vector2(vx, rb2d.velocity.y);

        // Either cast flips the mouse; for example, one moving right into a wall turns to face
        // left, and the next step's velocity is negative.
        if(IsHittingWall() || IsNearEdge())
        {
            if(facingDirection == LEFT)
            {
                ChangeFacingDirection(RIGHT);
            }else if(facingDirection == RIGHT)
            {
                ChangeFacingDirection(LEFT);
            }
        }
    }

    private void ChangeFacingDirection(string newDirection)
    {
        // Working from baseScale means a left turn sets x to minus the stored value, so 1.5
        // becomes -1.5, and a right turn restores 1.5.
        Vector3 newScale = baseScale;

        if(newDirection == LEFT)
        {
            newScale.x = -baseScale.x;
        }
        else if(newDirection == RIGHT)
        {
            newScale.x = baseScale.x;
        }

        transform.localScale = newScale;
        facingDirection = newDirection;
    }

    private bool IsHittingWall()
    {
        bool val = false;

        float castDist = baseCastDist;

        // The wall probe is horizontal and points the way the mouse faces, so only obstacles ahead
        // cause a turn.
        if(facingDirection == LEFT)
        {
            castDist = -baseCastDist;
        }
        else
        {
            castDist = baseCastDist;
        }
        Vector3 targetPos = castPos.position;
        targetPos.x += castDist;

        Debug.DrawLine(castPos.position, targetPos, Color.green);

        if(Physics2D.Linecast(castPos.position, targetPos, 1 << LayerMask.NameToLayer("Platform")))
        {
            val = true;
        }
        else
        {
            val = false;
        }

        return val;

    }

    private bool IsNearEdge()
    {
        // Starts as true and returns true when nothing on the Platform layer lies within
        // baseCastDist below castPos, so the mouse turns before walking off a ledge.
        bool val = true;

        float castDist = baseCastDist;

        Vector3 targetPos = castPos.position;
        targetPos.y -= castDist;

        Debug.DrawLine(castPos.position, targetPos, Color.red);

        if (Physics2D.Linecast(castPos.position, targetPos, 1 << LayerMask.NameToLayer("Platform")))
        {
            val = false;
        }
        else
        {
            val = true;
        }

        return val;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("onTop1"))
        {
            setTrigger1 = true;
        }

        if (collision.gameObject.CompareTag("onTop2"))
        {
            setTrigger2 = true;
        }

        if (collision.gameObject.CompareTag("onTop3"))
        {
            setTrigger3 = true;
        }

    }


    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("onTop1"))
        {
            setTrigger1 = false;
        }

        if (collision.gameObject.CompareTag("onTop2"))
        {
            setTrigger2 = false;
        }

        if (collision.gameObject.CompareTag("onTop3"))
        {
            setTrigger3 = false;
        }

    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Player"))
        {

            if (facingDirection == LEFT)
            {
                // The attack effect is placed 1.25 units ahead of the mouse in its facing
                // direction.
                fightOffset = -1.25f;
            }else
            {
                fightOffset = 1.25f;
            }

            audioPlayerHurt.Play();
            attackClone = Instantiate(attackEffect, new Vector3(this.transform.position.x + fightOffset, this.transform.position.y, this.transform.position.z), this.transform.rotation);
            // Damage is one point per contact start, not per frame of contact.
            CS_StartLevel1.gPlayerCurrentHealth -= 1;
            isAttacking = true;
        }
    }

    private void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            isAttacking = false;
            // Only the most recent attack effect is held here, and it is removed when the player
            // separates.
            Destroy(attackClone);
        }
    }
}
