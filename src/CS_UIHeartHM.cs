/*
 * Switches the heart between a racing and a pumping animation as the remaining time crosses 60
 * seconds, starting the first AudioSource on the way down and stopping it on the way back. The
 * isNormal flag makes each switch happen once rather than every frame, and below zero seconds the
 * heart is held at pumping and silent.
 */
using UnityEngine;

public class CS_UIHeartHM : MonoBehaviour
{
    Animator animator;
    AudioSource FastBeatSnd;
    bool isNormal;

    void Start()
    {
        animator = GetComponent<Animator>();
        AudioSource[] auds = GetComponents<AudioSource>();
        // Only the first AudioSource on the object is used, so it must carry the fast beat.
        FastBeatSnd = auds[0];
        

        isNormal = true;
    }

    void Update()
    {
        if (CS_StartHM.hmCurrentSec < 60 && isNormal==true)
        {
            if (FastBeatSnd.isPlaying == false)
                FastBeatSnd.Play();

            animator.Play("HealthRacing");
            isNormal = false;
        }

        if (CS_StartHM.hmCurrentSec > 59 && isNormal == false)
        {
            FastBeatSnd.Stop();
            animator.Play("HeartPumping");
            isNormal = true;

        }

        if (CS_StartHM.hmCurrentSec < 0)
        {
            animator.Play("HeartPumping");
            FastBeatSnd.Stop();
        }
    }
}
