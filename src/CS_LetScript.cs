using UnityEngine;

/// <summary>
/// A hidden letter tile. It lights up when its letter is picked and signals when the word is
/// complete.
/// </summary>
public class CS_LetScript : MonoBehaviour
{
    [SerializeField] private int LetterID; //to check wich letter is being called.
    private SpriteRenderer sprite;
    private int pCondition;
    
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gDestroy == 1) { Destroy(this.gameObject); } //to next round.
        // Each tile adds 1 to gHit once, so repeated letters each count toward completion.
        if (pCondition == 0 && CS_StartHM.gLid == LetterID) { Color originalColor = GetComponent<SpriteRenderer>().color; originalColor.a = 1.0f; sprite.color = originalColor; CS_StartHM.gHit++; CS_StartHM.gJustRedX = -0.5f;  pCondition = 1; } // enable for bright display.
        // The word is complete when gHit exceeds gNumberOfChar - 1 - gSpace, that is every
        // non-space tile lit. Example: 6 chars with 1 space need gHit 5.
        if (pCondition == 1 && CS_StartHM.gLid == LetterID && CS_StartHM.gHit >(CS_StartHM.gNumberOfChar - 1 - CS_StartHM.gSpace)) { CS_StartHM.gHangmanState = 1; pCondition = 2; } // end game word completed;


    }
}
