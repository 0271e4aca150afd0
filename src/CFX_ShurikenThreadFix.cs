/*
 * Turns off emission on every child particle system when enabled, then waits one frame in a
 * coroutine before turning emission back on and playing each system together with its children.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour {

    ParticleSystem[] systems;

    void OnEnable() {
        systems = GetComponentsInChildren<ParticleSystem>();

        foreach(var ps in systems) {
            ps.enableEmission = false;
        }
        StartCoroutine("WaitFrame");
    }


    IEnumerator WaitFrame() {
        yield return null;
        foreach (var ps in systems)
        {
            ps.enableEmission = true;
            ps.Play(true);
        }
    }
}
