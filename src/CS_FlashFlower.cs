/*
 * Turns a flower into a reward when the player touches it. On a Player trigger it plays one of
 * three sounds picked at random and spawns an effect at the flower. A second later, showHeart
 * spawns a heart above hSP and removes the flower.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_FlashFlower : MonoBehaviour
{
    private AudioSource audioTatata;
    private AudioSource audioThatsAwesome;
    private AudioSource audioSinging3;

    public GameObject effect;
    public GameObject heart;
    public Transform hSP;

    // Start is called before the first frame update
    void Start()
    {
        // Needs three AudioSources, in the order that the random pick below indexes them.
        AudioSource[] audios = GetComponents<AudioSource>();
        audioTatata = audios[0];
        audioThatsAwesome = audios[1];
        audioSinging3 = audios[2];
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {

            // Integer Random.Range excludes the upper bound, so the result is 0, 1 or 2, one for
            // each clip.
            int useAudio = Random.Range(0, 3);

            if (useAudio == 0)
            {
                audioTatata.Play();
            }
            else if (useAudio == 1)
            {
                audioThatsAwesome.Play();
            }
            else
            {
                audioSinging3.Play();
            }

            Instantiate(effect, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
            Invoke("showHeart", 1f);
        }
    }

    void showHeart()
    {
        // Float Random.Range includes both ends, so the heart appears between 0.01 and 1.5 units
        // above hSP.
        float offsetValue = Random.Range(0.01f, 1.5f);
        Instantiate(heart, new Vector3(hSP.transform.position.x, hSP.transform.position.y + offsetValue, this.transform.position.z), this.transform.rotation);
        Destroy(this.gameObject);
    }
}
