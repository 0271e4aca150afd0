/*
 * Removes a hint object once CS_StartPuzzleScript.isPuzzleHintActive turns false. It spawns a puff
 * effect at its own position, plays the second AudioSource as the pop, and destroys itself 0.2
 * seconds later.
 */
using UnityEngine;

public class CS_HintHolder : MonoBehaviour
{
    [SerializeField] private GameObject puffEFX;
    private int pCondition;
    private AudioSource puffSND;
    private AudioSource popSND;

    // Start is called before the first frame update
    void Start()
    {
        AudioSource[] temp = GetComponents<AudioSource>();
        puffSND = temp[0];
        popSND = temp[1];
        
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartPuzzleScript.isPuzzleHintActive == false && pCondition == 0 )
        {
            Instantiate(puffEFX, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), transform.rotation); // spawn kazoom
            popSND.Play();
            Destroy(gameObject,0.2f);
            // This latch stops repeat spawns during that 0.2 seconds; it resets whenever the flag
            // is true again.
            pCondition = 1;
        }
        if(CS_StartPuzzleScript.isPuzzleHintActive == true) { pCondition = 0; }
    }
}
