/*
 * Collects a key when the player enters its trigger. The first such entry plays a sound and a fade
 * animation, and spawns an effect and a message slightly above the key, removing them after 1 and
 * 1.3 seconds. It also adds one to the shared key count, capped at 5. hasPickup stops later
 * entries from counting again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_GoldenKeyScript : MonoBehaviour
{
    private Animator animator;
    private Rigidbody2D rbd2;
    [SerializeField] private GameObject gotKeyEFX;
    [SerializeField] private GameObject gotKeyMSG;

    private bool hasPickup;

    private AudioSource gotKeySND;
    // Start is called before the first frame update
    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        gotKeySND = audios[0];
        rbd2 = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        hasPickup = false;
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player") && !hasPickup)
        {
            gotKeySND.Play();
            animator.Play("keyFade");
            GameObject effect = Instantiate(gotKeyEFX, new Vector3(this.transform.position.x, this.transform.position.y + 0.25f, this.transform.position.z), this.transform.rotation);
            GameObject message = Instantiate(gotKeyMSG, new Vector3(this.transform.position.x, this.transform.position.y + 0.55f, this.transform.position.z), this.transform.rotation);
            hasPickup = true;

            // The count stops at 5, so a key taken at 5 is still picked up and shown while gKey
            // stays 5.
            if(CS_StartLevel1.gKey < 5)
                CS_StartLevel1.gKey++;

            Destroy(effect.gameObject, 1f);
            Destroy(message.gameObject, 1.3f);
            
        }
    }

}
