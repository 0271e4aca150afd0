/*
 * Launches a fireball and resolves what it hits. On the first Update after Start it applies one
 * force of (throwAngle, throwForce) to its Rigidbody2D, and pCondition limits that push to a
 * single frame. Collisions with objects tagged Platform, Danger or Player each play a sound and
 * destroy the fireball one second later. A Player hit also takes 5 from the shared health.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class CS_FireballRight : MonoBehaviour
{
    private Rigidbody2D rb2d;
    [SerializeField] private float throwForce = 100f;
    [SerializeField] private float throwAngle = 150f;

    public GameObject groundEffect;

    /// <summary>
    /// Stays 0 until the launch force has been applied, then becomes 1.
    /// </summary>
    private int pCondition;

    private AudioSource meteorSFX;
    private AudioSource mamaSFX;

    // Start is called before the first frame update
    void Start()
    {
        pCondition = 0;
        rb2d = GetComponent<Rigidbody2D>();
        AudioSource[] audios = GetComponents<AudioSource>();
        meteorSFX = audios[0];
        // Needs two AudioSources: the first plays on impacts, the second when the player is hit.
        mamaSFX = audios[1];

    }

    // Update is called once per frame
    void Update()
    {
        if (pCondition == 0)
        {
            // throwAngle is used as the x force and throwForce as the y force, which gives (150,
            // 100) with the defaults.
            rb2d.AddForce(new Vector2(throwAngle, throwForce));
            pCondition = 1;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Platform")){
            meteorSFX.Play();
            GameObject clone = Instantiate(groundEffect, new Vector3(this.transform.position.x, this.transform.position.y,this.transform.position.z), this.transform.rotation);           
            // The one-second delay lets the impact sound play before the object goes; the ground
            // effect clone is removed on the same timer.
            Destroy(this.gameObject, 1f);
            Destroy(clone, 1f);
        }

        if (col.gameObject.CompareTag("Danger"))
        {
            meteorSFX.Play();
            Destroy(this.gameObject, 1f);
        }

        if (col.gameObject.CompareTag("Player"))
        {
            mamaSFX.Play();
            CS_StartLevel1.gPlayerCurrentHealth -= 5;
            Destroy(this.gameObject, 1f);

        }

    }

}
