/*
 * Drives a tomato pickup. On its first physics step it gets one push with a random horizontal part
 * and a fixed upward part. On touching the player it plays a sound, spawns an effect, adds
 * tomatoes and removes itself.
 */
using UnityEngine;

public class CS_TomatoPoppin : MonoBehaviour
{
    // TOMATO RIGIDBODY 2D
    private Rigidbody2D rb2d;

    [Header("TOMATO SETTING")]
    //投出番茄移动的力，即丢出的有多远
    [SerializeField] private float throwForce = 100;
    //投出后，一开始初始x方向的速度
    [SerializeField] private float throwAngleLeftRange = -150;
    [SerializeField] private float throwAngleRightRange = 150;

    //投出后初始速度最后方向
    private float throwAngle;

    //GAMEOBJECT
    [Header("GAMEOBJECT")]
    [SerializeField] private GameObject pickupEFX;

    //SFX
    private AudioSource bounceSfx;
    private AudioSource pickUpSfx;

    private int pCondition;
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();

        AudioSource[] audios = GetComponents<AudioSource>();
        bounceSfx = audios[0];
        pickUpSfx = audios[1];

        pCondition = 0;
    }

    void Update()
    {

    }

    /// <summary>
    /// Applying the force in FixedUpdate ties it to a physics step, and pCondition keeps it to one
    /// push.
    /// </summary>
    void FixedUpdate()
    {
        //**番茄丢出**
        if(pCondition == 0)
        {
            //随机速度，在最左和最右速度之间
            throwAngle = Random.Range(throwAngleLeftRange, throwAngleRightRange);
            // The float Random.Range includes both ends, so the sideways push starts between -150
            // and 150 by default before PlayerFacing multiplies it.
            rb2d.AddForce(new Vector2(throwAngle * CS_PlayerScript.PlayerFacing, throwForce));
            pCondition = 1;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag ("Platform"))
        {
            bounceSfx.Play();
        }

        if (col.gameObject.CompareTag("Player"))
        {
            pickUpSfx.Play();
            Instantiate(pickupEFX, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);

            // For example, 45 of 50 becomes 50, while at 50 nothing is added.
            if (CS_StartLevel1.gTomatoCount < CS_StartLevel1.gTomatoMax)
            {
                CS_StartLevel1.gTomatoCount = CS_StartLevel1.gTomatoCount + 5;

            }

            // The 0.5 second delay lets the pickup sound on this object play before it is removed.
            Destroy (gameObject,0.5f);
        }
    }
}
