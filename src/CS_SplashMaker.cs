/*
 * The public createSplash plays the first AudioSource and spawns the splash effect at sp's x and y
 * but at this object's own z.
 */
using UnityEngine;

public class CS_SplashMaker : MonoBehaviour
{
    public GameObject splashEFX;
    public Transform sp;
    AudioSource splashSND;

    /// <summary>
    /// Caching the sound in Awake means createSplash works even if it is called before Start.
    /// </summary>
    void Awake()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        splashSND = audios[0];
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    public void createSplash()
    {
        splashSND.Play();
        Instantiate(splashEFX, new Vector3(sp.transform.position.x, sp.transform.position.y, transform.position.z), transform.rotation);
    }
}
