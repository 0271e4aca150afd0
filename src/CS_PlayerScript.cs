/*
 * Runs the player character. The Input System messages OnMove, OnJump and OnAttack only record
 * axes and pressed flags, and FixedUpdate consumes them to set velocity, jump force, climbing and
 * animations. Each physics step casts short lines for ground, ladders and moving platforms, and
 * the results decide gravity, parenting and landing effects. Update watches shared CS_StartLevel1
 * values for death and mission completion and hands off to end panels through globalCS.PanelState
 * and gGameState. Delayed Invoke calls time the tomato throw, the attack cooldown and the panel
 * changes.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.PlayerLoop;

public class CS_PlayerScript : MonoBehaviour
{
    /// <summary>
    /// Shared facing sign, 1 for right and -1 for left, updated whenever there is horizontal input;
    /// it is static, so other classes can read it without a reference.
    /// </summary>
    public static int PlayerFacing = 1;
    
    private Animator animator;
    private PlayerControls controls;
   
    [Header("Player Setting")]
    [SerializeField] 
    private float walkSpeed = 5f;
    [SerializeField] 
    private float jumpForce = 850f;
    [SerializeField] 
    private float attackDelay = 0.3f;

    private Rigidbody2D rbd2;
    
    [Header("Ammo Setting")]
    public GameObject tomato;
    public Transform tomatoSP;

    public GameObject landedEffect;
    public Transform landedSP;
    
    private float xAxis;
    private float yAxis;
    private int groundMask;
    private string currentAnimation;
    private string currentState;
    private bool isAttackPressed;
    private bool isAttacking;
    private bool isJumpPressed;

    private bool inAir;

    private bool isGrounded;
    private bool isClimbing;
    private bool isWalking;
    private bool isTopTrigger;

    public GameObject DeadDudeFX;

    private const string HERO_IDLE = "Hero_Idle";
    private const string HERO_RUNNING = "Hero_Running";
    private const string HERO_JUMPING = "Hero_Jumping";
    private const string HERO_ATTACK = "Hero_Attacking";
    private const string HERO_AIRATTACK = "Hero_AirAttack";
    private const string HERO_CLIMBING = "Hero_Climbing";
    private const string HERO_STILLCLIMB = "Hero_Stillclimb";
    private const string HERO_DYING = "Hero_Dying";
    
    [Header("Detector Setting")]
    [SerializeField] 
    private Transform castPos;
    [SerializeField]
    private float baseCastDist;
    [SerializeField] 
    private Transform castPos2;
    [SerializeField] 
    private Transform laddercastPos;
    [SerializeField]
    private float LadderbaseCastDist;
  
    private AudioSource jumpSfx;
    private AudioSource landedSfx;
    private AudioSource DyingSfx;

    private void Awake()
    {
        controls = new PlayerControls();
        rbd2 = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();

        // Audio sources by component order: jump, landed, dying.
        AudioSource[] s = GetComponents<AudioSource>();
        jumpSfx = s[0];
        landedSfx = s[1];
        DyingSfx = s[2];
    }

    // Start is called before the first frame update
    void Start()
    {
        groundMask = 1 << LayerMask.NameToLayer("Platform");
        inAir = false;
        isClimbing = false;
        isWalking = false;
        isTopTrigger = false;
    }

    /// <summary>
    /// Stores the Move vector raw, e.g. (-1, 0) for full left; only the sign of xAxis matters for
    /// walking, while yAxis is used directly as climb speed.
    /// </summary>
    private void OnMove(InputValue value)
    {
        Vector2 vel = value.Get<Vector2>();
        xAxis = vel.x;
        yAxis = vel.y;
    }

    /// <summary>
    /// The flag stays set until a grounded FixedUpdate consumes it, so a press made in the air
    /// fires on landing.
    /// </summary>
    private void OnJump(InputValue value)
    {
        isJumpPressed = true;
    }
    
    private void OnAttack(InputValue value)
    {
        isAttackPressed = true;
    }

    // Update is called once per frame
    void Update()
    {

        // InstantDeath makes this run once, and gGameState 100 stops FixedUpdate.
        if (CS_StartLevel1.gPlayerCurrentHealth < 1 && !CS_StartLevel1.InstantDeath)
        {
            CS_StartLevel1.InstantDeath = true;
            globalCS.gGameState = 100;
            DudeDying();
        }

        // Once gSheep reaches 10, ShowMissionCompletePanel runs a second later and destroys the
        // player.
        if (CS_StartLevel1.gSheep > 9)
        {
            Invoke("ShowMissionCompletePanel", 1f);
        }
    }

    private void ShowMissionCompletePanel()
    {
        globalCS.PanelState = 15;
        globalCS.gGameState = 101;
        Destroy(gameObject);
    }

    private void DudeDying()
    {
        DyingSfx.Play();
        ChangeAnimationState(HERO_DYING);
        Instantiate(DeadDudeFX, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation);
        // The one-second delay leaves time for the dying animation and effect before the panel
        // switch.
        Invoke("ShowEOGpanel", 1f);
    }

    void ShowEOGpanel()
    {
        globalCS.gGameState = 101;
        // Compares only against gBestScore3; a score equal to it goes to panel 13.
        if (CS_StartLevel1.gPlayerScore > globalCS.gBestScore3)
        {
            globalCS.PanelState = 14; // name panel
        }
        else
        {
            globalCS.PanelState = 13; // eog panel
        }
        

        Destroy(gameObject);
    }

    private void FixedUpdate()
    {
        // No movement while gGameState is 0, or 100, which is set on death.
        if(globalCS.gGameState == 0 || globalCS.gGameState == 100){
            return;
        }
        //check player is in the air or not.
        float castDistance = baseCastDist;
        Vector3 targetPos = castPos.position; 
        targetPos.y -= castDistance;
        // Ground check: a line from castPos down by baseCastDist against the Platform layer.
        RaycastHit2D hit = Physics2D.Linecast(castPos.position, targetPos,  1<<LayerMask.NameToLayer("Platform"));
        Debug.DrawLine(castPos.position, targetPos, Color.green);

        
        if (hit.collider != null)
        {
            isGrounded = true;
            // inAir is set only when a jump starts, so the landing effect and sound follow a jump,
            // not walking off a ledge.
            if (inAir && isGrounded)
            {
                
                Instantiate(landedEffect, new Vector3(transform.position.x, landedSP.transform.position.y, transform.position.z), transform.rotation);
                landedSfx.Play();
                inAir = false;
            }

        }
        else
        {
            isGrounded = false;
        }

        float LaddercastDistance = LadderbaseCastDist;
        Vector3 LadderTargetPos = laddercastPos.position; 
        LadderTargetPos.y += LaddercastDistance;
        // The ladder cast goes upward from laddercastPos by LadderbaseCastDist.
        RaycastHit2D hitLadder = Physics2D.Linecast(laddercastPos.position, LadderTargetPos,  1<<LayerMask.NameToLayer("Ladder"));
        Debug.DrawLine(laddercastPos.position, LadderTargetPos, Color.green);
       

        if (hitLadder.collider != null)
        {
            isClimbing = true;
        }
        else
        {
            // Both branches clear isClimbing, so leaving the ladder layer always ends climbing.
            if (xAxis != 0)
            {
                isClimbing = false;
            }
            else
            {
                isClimbing = false;
            }
        }
        
        if (isClimbing)
        {
            // While climbing, gravity is off and yAxis is the vertical speed, e.g. an input of 1
            // gives 1 unit per second upward.
            rbd2.velocity = new Vector2(rbd2.velocity.x, yAxis);
            rbd2.gravityScale = 0;
        }
        else
        {
            rbd2.gravityScale = 1;
            isClimbing = false;
        }

        if (isClimbing && yAxis != 0)
        {
            ChangeAnimationState(HERO_CLIMBING);
        } else if (isClimbing && yAxis == 0){
            ChangeAnimationState(HERO_STILLCLIMB);
        }
        
        // Reuses targetPos from the ground cast, so this line runs from castPos2 to the end of the
        // ground line.
        RaycastHit2D hit2 = Physics2D.Linecast(castPos2.position, targetPos,  1<<LayerMask.NameToLayer("MovingPlatform"));
            if (hit2.collider != null)
            {
                // Parenting makes the player move with the platform's transform; the parent is
                // cleared whenever the cast misses.
                transform.parent = hit2.collider.transform;
                isGrounded = true;
                if (inAir && isGrounded)
                {
                    
                    Instantiate(landedEffect, new Vector3(transform.position.x, landedSP.transform.position.y, transform.position.z), transform.rotation);
                    landedSfx.Play();
                    inAir = false;
                }
            }
            else
            {
                transform.parent = null;
            }
        
        
        // left and right movement
        
        
        
        Vector2 newVelocity = new Vector2(0, rbd2.velocity.y);

        // Only the sign counts: any left input gives -walkSpeed, and localScale x of -1 flips the
        // sprite.
        if (xAxis < 0)
        {
            newVelocity.x = -walkSpeed;
            transform.localScale = new Vector2(-1, 1);
            PlayerFacing = -1;
            isWalking = true;
        } 
        else if (xAxis > 0) 
        {
            newVelocity.x = walkSpeed;
            transform.localScale = new Vector2(1, 1);
            PlayerFacing = 1;
            isWalking = true;
        } 
        else 
        {
            newVelocity.x = 0;
            isWalking = false;
        }
        
        
        // animation change here
        if (isGrounded && !isAttacking)
        {
            if (xAxis != 0)
            {
                if (!isClimbing)
                {
                    ChangeAnimationState(HERO_RUNNING);
                }
            }
            else
            {
                if (!isClimbing)
                {
                    ChangeAnimationState(HERO_IDLE);
                }

            }
        }
        
        // Consumes the buffered jump only when grounded.
        if (isJumpPressed && isGrounded) 
        {
            rbd2.AddForce(new Vector2(0f, jumpForce));
            isJumpPressed = false;
            ChangeAnimationState(HERO_JUMPING);
            jumpSfx.Play();
            inAir = true;
        }

        // Only x is replaced; y was read after any climbing velocity was set, so climb speed
        // carries through.
        rbd2.velocity = newVelocity;
        
        // The press is consumed even during a running attack, so presses within the cooldown are
        // dropped.
        if (isAttackPressed)
        {
            isAttackPressed = false;
            
            if (!isAttacking)
            {
                
                // While climbing, no animation or throw is scheduled, but the cooldown still runs.
                isAttacking = true;
                
                if (isGrounded)
                {
                    if (!isClimbing)
                    {
                        ChangeAnimationState(HERO_ATTACK);
                        Invoke("ThrowTomato", 0.5f);
                    }
                }
                else
                {
                    if (!isClimbing)
                    {
                        ChangeAnimationState(HERO_AIRATTACK);
                        Invoke("ThrowTomato", 0.5f);
                    }
                }

                // With the default attackDelay of 0.3 and the 0.5-second throw delay, the cooldown
                // ends before the tomato appears.
                Invoke("AttackComplete", attackDelay);
            }
        }
    }

    private void ThrowTomato()
    {
        // Throws only while gTomatoCount is positive; this method does not change the count.
        if(CS_StartLevel1.gTomatoCount > 0)
        {
            GameObject clone;
            clone = Instantiate(tomato, new Vector3(tomatoSP.transform.position.x, tomatoSP.transform.position.y, transform.position.z), transform.rotation);
            // Each tomato clone is destroyed 4 seconds after it is thrown.
            Destroy(clone.gameObject, 4f);
           
        }
    }
    

    private void AttackComplete()
    {
        isAttacking = false;
    }
    
    /// <summary>
    /// Skips replaying the current state so an animation is not restarted from its first frame.
    /// </summary>
    private void ChangeAnimationState(string newState)
    {
        if (currentState == newState)
        {
            return;
        }

        animator.Play(newState);
        currentState = newState;
    }
}
