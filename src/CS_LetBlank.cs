using UnityEngine;

/// <summary>
/// Blank letter slot, removed when the next word is set up.
/// </summary>
public class CS_LetBlank : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
          
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gDestroy == 1) { Destroy(this.gameObject); } // next round.
    }
}
