using UnityEngine;

/// <summary>
/// Space slot in the word, removed when the next word is set up.
/// </summary>
public class CS_LetSpace : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (CS_StartHM.gDestroy == 1) { Destroy(this.gameObject); } // destroy for next.
    }
}
