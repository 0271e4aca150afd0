/*
 * A Player-tagged collider entering this trigger sets the shared health to 0, plays the first
 * AudioSource here and spawns a blood effect at this position.
 */
using UnityEngine;

public class CS_SpikeScript : MonoBehaviour
{
    public GameObject bloodEFX;

    private AudioSource jabSfx;

    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        jabSfx = audios[0];
    }

    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            CS_StartLevel1.gPlayerCurrentHealth = 0;
            jabSfx.Play();
            Instantiate(bloodEFX, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        }
    }
}
