/*
 * Damages the player on a physical collision: hitting a Player-tagged object plays two sounds,
 * spawns the effect at sp shifted by yoffset and subtracts 5 from shared player health.
 */
using UnityEngine;

public class CS_SawContact : MonoBehaviour
{
    [SerializeField] 
    private float yoffset = -2f;
    
    public GameObject effect;
    public Transform sp;
    
    private AudioSource audioPlayerHurt;
    private AudioSource audioSword;
    void Start()
    {
        // Needs two audio sources in order: player hurt, then sword.
        AudioSource[] s = GetComponents<AudioSource>();
        audioPlayerHurt = s[0];
        audioSword = s[1];
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.CompareTag("Player"))
        {
            audioSword.Play();
            audioPlayerHurt.Play();
            // The default yoffset of -2 places the effect 2 units below sp.
            Instantiate(effect, new Vector3(sp.transform.position.x, sp.transform.position.y+yoffset, transform.position.z), transform.rotation);
            CS_StartLevel1.gPlayerCurrentHealth -= 5;
            
        }
    }
}
