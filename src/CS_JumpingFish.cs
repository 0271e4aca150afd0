/*
 * When the fish enters water it plays a chomp. When it hits the player, it plays a hurt sound,
 * spawns an effect above sp and takes 5 from the shared health.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_JumpingFish : MonoBehaviour
{
    private AudioSource chompSnd;
    private AudioSource dudeHurtSnd;

    public GameObject effect;
    public Transform sp;

    // Start is called before the first frame update
    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        chompSnd = audios[0];
        dudeHurtSnd = audios[1];
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Water"))
        {
            chompSnd.Play();
        }

        if (collision.gameObject.CompareTag("Player"))
        {
            dudeHurtSnd.Play();
            Instantiate(effect, new Vector3(sp.transform.position.x, sp.transform.position.y + 0.55f, this.transform.position.z), this.transform.rotation);
            // Damage is applied once per trigger entry, so each pass through the player costs 5.
            CS_StartLevel1.gPlayerCurrentHealth -= 5;
        }
    }
}
