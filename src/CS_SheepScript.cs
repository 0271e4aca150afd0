/*
 * Collectible sheep. Each physics step casts one line right and one left against the Player layer,
 * and a hit schedules PlaySnd, which bleats with small odds. The first time the player enters its
 * trigger, it plays sounds, spawns a bonus and an effect, adds 100 score and one sheep to
 * CS_StartLevel1, then fades and destroys itself after a second. Update derives facingDirection
 * from the y Euler angle while gGameState is nonzero.
 */
using UnityEngine;

public class CS_SheepScript : MonoBehaviour
{
    
    [Header("Game Objects")]
    public GameObject effect;
    public GameObject bonus;

    private Animator animator;
    private Rigidbody2D rbd2;
    
    [Header("Detector Setting")]
    [SerializeField] 
    private Transform castPos;
    [SerializeField]
    private float baseCastDist;
    [SerializeField] 
    private Transform castPos2;
    [SerializeField]
    private float baseCastDist2;
    private bool isPlayerDetected;
    private string facingDirection;
    
    private const string LEFT = "left";
    private const string RIGHT = "right";
    private bool isSheepLocated;

    private AudioSource SheepSnd;
    private AudioSource effectSnd;
    private AudioSource boy1Snd;
    private AudioSource boy2Snd;
    private AudioSource boy3Snd;

    void Start()
    {
        // Five audio sources in order: bleat, collect effect, then three voice sounds chosen at
        // random.
        AudioSource[] s = GetComponents<AudioSource>();
        SheepSnd = s[0];
        effectSnd = s[1];
        boy1Snd = s[2];
        boy2Snd = s[3];
        boy3Snd = s[4];
        
        rbd2 = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        isPlayerDetected = false;
        facingDirection = RIGHT;
        isSheepLocated = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(globalCS.gGameState == 0){
            return;
        }
        
        // Only an exact 0 counts as right; any other y angle, e.g. 180, gives LEFT.
        if (gameObject.transform.eulerAngles.y == 0) // right 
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
        //Right
        float castDistance = baseCastDist;
        // The right cast length varies each step by a random 0.5 to 2, e.g. a baseCastDist of 1
        // reaches between 1.5 and 3 units.
        float wScale = Random.Range(0.5f, 2f);
        Vector3 targetPos = castPos.position;       

        targetPos.x += castDistance + wScale;
       
        Debug.DrawLine(castPos.position, targetPos, Color.green);
  
        if (Physics2D.Linecast(castPos.position, targetPos, 1 << LayerMask.NameToLayer("Player")))
        {
            isPlayerDetected = true;
            Invoke("PlaySnd", 0.2f);
        }
        else
        {
            isPlayerDetected = false;
        }
        
        
        //Left
        float castDistance2 = baseCastDist2;
        Vector3 targetPos2 = castPos2.position; 
        // The left cast has a fixed length.
        targetPos2.x -= castDistance2;
        Debug.DrawLine(castPos2.position, targetPos2, Color.red);
        
        // Either cast hitting schedules PlaySnd, so both can queue a call in the same step.
        if (Physics2D.Linecast(castPos2.position, targetPos2, 1 << LayerMask.NameToLayer("Player")))
        {
            isPlayerDetected = true;
            Invoke("PlaySnd", 0.2f);
        }
        else
        {
            isPlayerDetected = false;
        }
    }

    void PlaySnd()
    {
        // The int Random.Range(1, 100) yields 1 to 99, and only 1 to 4 pass, about 4 chances in 99
        // per call; no new bleat starts while one is playing.
        if (Random.Range(1, 100) < 5 && !SheepSnd.isPlaying)
        {
            SheepSnd.Play();
        }
    }
    
    void OnTriggerEnter2D(Collider2D collision)
    {
        // isSheepLocated blocks a second collection during the one-second fade before destruction.
        if(collision.gameObject.CompareTag("Player") && !isSheepLocated)
        {
            effectSnd.Play();
            isSheepLocated = true;
            CollectSheep();
        }
    }

    void CollectSheep()
    {

        PlayRandomSnd();
        Instantiate(bonus, new Vector3(transform.position.x , transform.position.y  +0.55f , transform.position.z), transform.rotation);
        Instantiate(effect, new Vector3(transform.position.x , transform.position.y  +0.25f , transform.position.z), transform.rotation);
        CS_StartLevel1.gPlayerScore += 100;
        // CS_PlayerScript treats a gSheep above 9 as mission complete.
        CS_StartLevel1.gSheep++;
        animator.Play("sheep_fade");
        Destroy(gameObject, 1f);
        
    }

    void PlayRandomSnd()
    {
        
        // Yields 1, 2 or 3, so each voice has a one-in-three chance.
        int i = Random.Range(1, 4);
        if (i == 1)
        {
            boy1Snd.Play();
        }
        else if (i == 2)
        {
            boy2Snd.Play();
        }
        else
        {
            boy3Snd.Play();
        }
    }
}
