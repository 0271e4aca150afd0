/*
 * Grows a tomato plant and pops two tomatoes from it on a timer. Start schedules StartGrow after 2
 * seconds, which plays the grow animation and sets pCondition to 1. The next Update spawns the
 * first tomato at spot1 and moves to state 2, and showTomato2 spawns the second at spot2 half a
 * second later. clearPlant removes both tomatoes and the plant 5 seconds after that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_GrowScript : MonoBehaviour
{
    private Animator animator;

    /// <summary>
    /// 0 means waiting to grow, 1 means grown and ready for the first tomato, and 2 means the
    /// tomatoes have started.
    /// </summary>
    private int pCondition;
    public GameObject tomato;
    public Transform spot1;
    public Transform spot2;

    private AudioSource popSfx;

    private bool plantIsDead;

    private GameObject Clone1;
    private GameObject Clone2;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        AudioSource[] audios = GetComponents<AudioSource>();
        popSfx = audios[0];
        pCondition = 0;

        Invoke("StartGrow", 2f);
    }

    // Update is called once per frame
    void Update()
    {
        if(pCondition == 1)
        {
            showTomato1();
        }
        
    }

    void StartGrow()
    {
        if(pCondition == 0)
        {
            animator.Play("tomatoPlantGrow");
            pCondition = 1;
        }
        
    }

    void showTomato1()
    {
        if (!popSfx.isPlaying)
            popSfx.Play();

        Clone1 = Instantiate(tomato, new Vector3(spot1.transform.position.x, spot1.transform.position.y, this.transform.position.z + 1), this.transform.rotation);

        Invoke("showTomato2", 0.5f);
        // Leaving state 1 stops Update from calling showTomato1 again on every frame.
        pCondition = 2;
    }

    void showTomato2()
    {
        popSfx.Play();
        Clone2 = Instantiate(tomato, new Vector3(spot2.transform.position.x, spot2.transform.position.y, this.transform.position.z + 1), this.transform.rotation);
        Invoke("clearPlant", 5f);
    }

    void clearPlant()
    {
       
        // Both clones are set by the time this runs, because it is only scheduled from
        // showTomato2, after Clone1 exists.
        Destroy(Clone1.gameObject);
        Destroy(Clone2.gameObject);
        Destroy(this.gameObject);
        
    }
}
