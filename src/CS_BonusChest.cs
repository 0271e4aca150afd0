/*
 * Shows a bonus chest driven by CS_StartHM.gSequence, the completed-word count that
 * CS_HMGameManager raises. Past 15 the chest shakes. Past 19 it opens with a sound and an effect,
 * and a quarter second later giveBonus adds 200 points and shows a short-lived marker. pCondition
 * steps from 0 to 3 so each stage runs only once.
 */
using UnityEngine;

public class CS_BonusChest : MonoBehaviour
{
    Animator animator;

    [Header("Gameobjects")]
    [SerializeField] GameObject effect;
    [SerializeField] GameObject bonus200;
    [SerializeField] float yoffset = 1;
    private int pCondition;
    private AudioSource openSfx;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        AudioSource[] temp = GetComponents<AudioSource>();
        // Needs at least one AudioSource on this object; the first one is the open sound.
        openSfx = temp[0];
        
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        //chest appears
        if (pCondition == 0 && CS_StartHM.gSequence > 15)
        {
            animator.Play("dgChest_shake");
            pCondition = 1;
        }

        // chest open
        if (pCondition == 1 && CS_StartHM.gSequence > 19)
        {
            openSfx.Play();
            Instantiate(effect, new Vector3(transform.position.x,transform.position.y + yoffset,transform.position.z), transform.rotation);//spawn effect
            animator.Play("dgChest_open");
            // The ifs run in order within one Update, so setting 2 here also schedules the bonus
            // in this same frame.
            pCondition = 2;
        }
        // show bonus and add ponts
        if (pCondition == 2)
        {
            Invoke("giveBonus", 0.25f);
            pCondition = 3;
        }
    }

    private void giveBonus()
    {
        CS_StartHM.gPlayerScoreHM += 200;
        GameObject clone = Instantiate(bonus200, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);//spawn bonus
        Destroy(clone.gameObject, 2f);
    }
}
