using JetBrains.Annotations;
using UnityEngine;

/// <summary>
/// Plays the grow animation every frame while the word is completed, and the normal animation while
/// the state is -4.
/// </summary>
public class CS_HMnextButton : MonoBehaviour
{
    private Animator animator;
    private int pCondition;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gHangmanState == 1 )
        {
            animator.Play("HMnextGrow");
            print("ok");
        }
        if (CS_StartHM.gHangmanState == -4) { animator.Play("HMnextNormal"); }

    }

    // Lays the next word once the manager has reset for it (state 50).
    public void NextButton()
    {
        if (CS_StartHM.gHangmanState == 50) { CS_StartHM.gHangmanState = -4; }
    }
}
