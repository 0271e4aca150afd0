/*
 * Drives a thrown tomato. On the first frame that the shared tomato count is positive, it pushes
 * its body sideways and up, plays the throw sound and spends one tomato. After that it only
 * reacts: it bounces with a sound on platforms and is destroyed shortly after hitting a Zombie or
 * boar trigger.
 */
using UnityEngine;

public class CS_TomatoLeft : MonoBehaviour
{
    //TOMATO SETTING
    //投出番茄移动的力，即丢出的有多远
    [SerializeField] private float throwForce = 100;
    //投出后，一开始初始x方向的速度
    private float throwAngle = 150f;


    private Rigidbody2D rb2d;
    private int pCondition;

    private AudioSource throwingSfx;
    private AudioSource hitSfx;
    private AudioSource bounceSfx;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();

        // SOUND
        AudioSource[] audios = GetComponents<AudioSource>();
        throwingSfx = audios[0];
        hitSfx = audios[1];
        bounceSfx = audios[2];


        pCondition = 0;
    }

    void Update()
    {
        if(CS_StartLevel1.gTomatoCount > 0 && pCondition == 0)
        {
            // PlayerFacing multiplies throwAngle to set the horizontal part, and throwForce is the
            // upward part.
            rb2d.AddForce (new Vector2(throwAngle * CS_PlayerScript.PlayerFacing, throwForce));
            throwingSfx.Play();
            CS_StartLevel1.gTomatoCount--;
            // Setting pCondition to 1 limits each tomato object to one throw and one spent tomato.
            pCondition = 1;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Platform"))
        {
            bounceSfx.Play();
        }
    }


    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Zombie"))
        {
            hitSfx.Play();
            Destroy (gameObject, 0.2f);
        }


        if (collision.gameObject.CompareTag("boar"))
        {
            hitSfx.Play();
            Destroy(gameObject, 0.1f);
        }
    }
}
