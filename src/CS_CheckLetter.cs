/*
 * A clickable letter key. A click during play (state 0) dims the key, puts its LetterID in
 * CS_StartHM.gLid for the word letters to match, and counts a miss if cCheckID is not among the
 * word's characters. States 2 and 50 restore full opacity and make the key clickable again.
 */
using UnityEngine;

public class CS_CheckLetter : MonoBehaviour
{
    private SpriteRenderer sprite;
    private int pCondition;
    [SerializeField] private char cCheckID;
    private char c;
    private int hitState;
    [SerializeField] private int LetterID;
    private AudioSource clickSND;

    // Start is called before the first frame update
    void Start()
    {        
        sprite = GetComponent<SpriteRenderer>();
        pCondition = 0;

        AudioSource[] audiosource = GetComponents<AudioSource>();
        clickSND = audiosource[0]; // CLICK!
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gHangmanState == 2 || CS_StartHM.gHangmanState == 50)
        {
            pCondition = 0;
            Color originalColor = GetComponent<SpriteRenderer>().color;
            originalColor.a = 1.0f;
            sprite.color = originalColor;

        }
    }
    private void OnMouseDown() 
    {        
        if (pCondition == 0 && CS_StartHM.gHangmanState == 0 ) 
        {
            clickSND.Play(); // CLICK of letter
            Color originalColor = GetComponent<SpriteRenderer>().color;
            originalColor.a = 0.25f;
            sprite.color = originalColor;
            CS_StartHM.gLid = LetterID;
            pCondition = 1;
        }
        // This runs on the same click, because the block above has just set pCondition to 1.
        // Setting it to 2 then ignores further clicks until the reset.
        if (pCondition == 1 && CS_StartHM.gHangmanState == 0 ) 
        {
            hitState = 0;
            checkChar();
            pCondition = 2;

        }
    }

    private void checkChar()
    {
        // Scans only the first gNumberOfChar characters; the first match sets hitState and stops
        // the scan.
        for (int num= 0; num < CS_StartHM.gNumberOfChar; num++)
        {
           c = CS_StartHM.StringVariables[num];
            if(c == cCheckID) 
            {
                hitState =1;
                break;               
            }

        }
        if (hitState == 0 )
        {CS_StartHM.gMiss++;}
    }
}
