/*
 * Patrols an enemy back and forth on platforms, turning when short line casts find a wall ahead or
 * no ground below. It reacts to triggers: each hit from an object tagged "Missle" costs one hit
 * point and causes a short hurt pause, and contact with the player starts an attack that drains
 * shared player health. Update picks the animation from the isHurting and isAttacking flags, and
 * FixedUpdate sets velocity from the same flags and the facing direction; both do nothing while
 * globalCS.gGameState is 0. The flags are set in OnTriggerEnter2D and cleared by delayed Invoke
 * callbacks or by OnTriggerExit2D. On the last hit it spawns effects, awards its reward once and
 * destroys itself after half a second.
 */
using UnityEngine;

public class CS_MummyScript : MonoBehaviour
{
    [SerializeField] 
    private float moveSpeed = 5f;
    
    [SerializeField]
    private int Hits = 5;

    private const string LEFT = "left";
    private const string RIGHT = "right";

    [SerializeField] private Transform castPos;
    [SerializeField] private float baseCastDist;
  
    /// <summary>
    /// Holds LEFT or RIGHT and sets the sign of the velocity, the direction of the wall cast and
    /// the sprite flip.
    /// </summary>
    private string facingDirection;
    private Rigidbody2D rb2d;
    private float movespeedVariation;
    private Vector3 baseScale;

    private Animator animator;
    private Rigidbody2D rbd2;

    private const string ZOMBIE_WALKING = "mummyAPatrol";
    private const string ZOMBIE_HURT = "mummyAHurt";
    private const string ZOMBIE_ATTACKING = "mummyAAttacking";
    
    private bool isHurting;
    private bool isAttacking;
    private string currentState;
    public GameObject hurtEffect;
    public Transform efxSp;
    public GameObject puffEffect;
    public Transform pefxSp;
    public GameObject flower;

    public GameObject fightingEfx;
    public Transform fightSP;
    private float fightOffset;

    /// <summary>
    /// Guards the death reward, so score, flower and enemy count change only once even if more
    /// missiles land during the half second before destruction.
    /// </summary>
    private int pCondition;
    private GameObject fightClone;

    private AudioSource audioZombieHit;
    private AudioSource audioFlower;
    private AudioSource audioFighting;
    private AudioSource audioZbrain;
    private AudioSource audioZdestroy;
    private AudioSource audioZflesh;

    void Start()
    {
        // Audio sources are taken by component order, so the object needs at least six: hit,
        // flower, fighting, then the three sounds picked at random on player contact.
        AudioSource[] s = GetComponents<AudioSource>();
        audioZombieHit = s[0];
        audioFlower = s[1];
        audioFighting = s[2];
        audioZbrain = s[3];
        audioZdestroy = s[4];
        audioZflesh = s[5];
        // Stores the starting scale so ChangeFacingDirection flips from it rather than from an
        // already flipped scale.
        baseScale = transform.localScale;
        facingDirection = RIGHT;
        rb2d = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        pCondition = 0;
        // Gives each instance a slightly different speed, e.g. a base of 5 becomes something
        // between 5.01 and 5.5.
        movespeedVariation = Random.Range(0.01f, 0.5f);
        moveSpeed = moveSpeed + movespeedVariation;
    }

    // Update is called once per frame
    void Update()
    {
        if(globalCS.gGameState == 0){
            return;
        }
      
        if (isHurting)
        {
            ChangeAnimationState(ZOMBIE_HURT);
            // Clears isHurting half a second later; walking resumes only after that.
            Invoke("HurtingComplete", 0.5f);
            return;
        }
        
        if (isAttacking)
        {
            ChangeAnimationState(ZOMBIE_ATTACKING);
            // One more health point per attack, on top of the two taken on contact.
            if (!IsInvoking("AttackingComplete"))
            {
                // Runs only when no AttackingComplete is pending, so the point and the 1.5-second
                // timer are applied once per attack rather than on every frame.
                CS_StartLevel1.gPlayerCurrentHealth -= 1;
                Invoke("AttackingComplete", 1.5f);
            }
            return;
        }
        
        ChangeAnimationState(ZOMBIE_WALKING);
    }

    private void FixedUpdate()
    {
        if(globalCS.gGameState == 0){
            return;
        }

        // Takes its sign from the facing, e.g. a speed of 5.3 facing LEFT gives -5.3.
        float xVal = moveSpeed;
        if (facingDirection == LEFT) 
        {
            xVal = -moveSpeed;
        }

        // Hurting or attacking stops horizontal motion but keeps vertical velocity, so gravity
        // still acts.
        if (isHurting || isAttacking)
        {
            rb2d.velocity = new Vector2(0f, rb2d.velocity.y);
        }
        else
        {
            rb2d.velocity = new Vector2(xVal, rb2d.velocity.y); 
        }

        // Also runs while stopped: a wall ahead or missing ground below flips the direction.
        if (IsHittingWall() || IsNearEdge())
        {
            if (facingDirection == LEFT) 
            {
                ChangeFacingDirection(RIGHT);
            }
            else if (facingDirection == RIGHT) 
            {
                ChangeFacingDirection(LEFT);
            }
        }
    }

    private void ChangeFacingDirection(string newDirection)
    {
        // Starts from baseScale so the sign of x depends only on the new direction; any string
        // other than LEFT or RIGHT leaves the base scale.
        Vector3 newScale = baseScale;

        if (newDirection == LEFT) 
        {
            newScale.x = -baseScale.x;
        } 
        else if (newDirection == RIGHT) 
        {
            newScale.x = baseScale.x;
        }
 
        transform.localScale = newScale;
        facingDirection = newDirection;
    }  

    private bool IsHittingWall()
    {
        bool val = false;
        
        // Signed by facing so the line points ahead, e.g. baseCastDist 0.5 facing LEFT ends 0.5
        // units to the left of castPos.
        float castDistance = baseCastDist;
        
        if (facingDirection == LEFT) 
        {
            castDistance = -baseCastDist;
        } 
        else 
        {
            castDistance = baseCastDist;
        }
 
        Vector3 targetPos = castPos.position; 
        targetPos.x += castDistance;
        
        Debug.DrawLine(castPos.position, targetPos, Color.green);

        // Only colliders on the "Platform" layer count as walls.
        if (Physics2D.Linecast(castPos.position, targetPos,  1<< LayerMask.NameToLayer("Platform")))
        {
            val = true;
        }
        else
        {
            val = false;
        }
 
        return val;
    }
 
    /// <summary>
    /// Casts straight down from castPos by baseCastDist; when no Platform collider is found there,
    /// there is no ground ahead and it returns true.
    /// </summary>
    private bool IsNearEdge() 
    {
        bool val = true;
 
        float castDistance = baseCastDist;
  
        Vector3 targetPos = castPos.position; 
        targetPos.y -= castDistance;
        
        Debug.DrawLine(castPos.position, targetPos, Color.red);
        
        if (Physics2D.Linecast(castPos.position, targetPos, 1<< LayerMask.NameToLayer("Platform")))
        {
            val = false;
        }
        else
        {
            val = true;
        }
 
        return val;
    }

    private void ChangeAnimationState(string newState)
    {
        // Skips replaying the current state, so the animation is not restarted from its first
        // frame on every call.
        if (currentState == newState)
        {
            return;
        }

        animator.Play(newState);
        currentState = newState;
    }
    
    private void HurtingComplete()
    {
        isHurting = false;
    }
 
    private void AttackingComplete()
    {
        isAttacking = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.CompareTag("Missle"))
        {
            audioZombieHit.Play();
            isHurting = true;
            // Decremented before the check: starting from 5, the fifth missile brings it to 0 and
            // takes the death branch.
            Hits--;

            if (Hits > 0)
            {
                Instantiate(hurtEffect, new Vector3(efxSp.transform.position.x, efxSp.transform.position.y, transform.position.z), transform.rotation);
                // Each surviving hit adds another random 0.01 to 0.5 to the speed, so the mummy
                // speeds up as it is damaged.
                movespeedVariation = Random.Range(0.01f, 0.5f);
                moveSpeed = moveSpeed + movespeedVariation;
                
            }
            else
            {
                Instantiate(hurtEffect, new Vector3(efxSp.transform.position.x, efxSp.transform.position.y, transform.position.z), transform.rotation);
                Instantiate(puffEffect, new Vector3(pefxSp.transform.position.x, pefxSp.transform.position.y, transform.position.z), transform.rotation);
                if (pCondition == 0)
                {
                    audioFlower.Play();
                    Instantiate(flower, new Vector3(pefxSp.transform.position.x, pefxSp.transform.position.y+0.25f, transform.position.z), transform.rotation);
                    CS_StartLevel1.gPlayerScore += 5;
                    CS_StartLevel1.globalEnemyCount--;
                    pCondition = 1;
                }
                
                // The delay leaves half a second for the hurt state and effects, while pCondition
                // blocks further rewards.
                Destroy(gameObject, 0.5f);
            }

        }

        if (collision.gameObject.CompareTag("Player"))
        {
            isAttacking = true;
            // Places the fight effect 0.25 units toward the side the mummy faces.
            if (facingDirection == LEFT)
            {
                fightOffset = -0.25f;
            }
            else
            {
                fightOffset = 0.25f;
            }
            audioFighting.Play();
            
            // With int bounds, Random.Range excludes the upper bound, so idx is 1, 2 or 3, one
            // sound each.
            int idx = Random.Range(1, 4);

            if (idx == 1)
            {
                audioZbrain.Play();
            }
            else if (idx == 2)
            {
                audioZdestroy.Play();
            }
            else
            {
                audioZflesh.Play();
            }

            // Kept so OnTriggerExit2D can destroy the effect when the player leaves.
            fightClone = Instantiate(fightingEfx, new Vector3(fightSP.transform.position.x+fightOffset, fightSP.transform.position.y +0.15f, fightSP.transform.position.z), transform.rotation);
            // Contact costs 2 health at once; the attack branch in Update then takes 1 more.
            CS_StartLevel1.gPlayerCurrentHealth -= 2;
        }
        
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        
        if (collision.gameObject.CompareTag("Player"))
        {
            // Leaving ends the attack at once, even if AttackingComplete is still pending.
            isAttacking = false;
            Destroy(fightClone);
        }
    }
}
