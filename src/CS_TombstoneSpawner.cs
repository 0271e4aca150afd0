/*
 * Spawns undead enemies at this tombstone while the game state isn't 0 and play is unpaused. Each
 * Update, while the global enemy count is under its cap and this spawner's own count is under
 * MaxEnemy, SpawnZombie may place an effect and queue SpawnIt. SpawnIt sometimes plays an eerie
 * sound, creates one of four enemy prefabs at a random depth, and increments both counts.
 */
using UnityEngine;

public class CS_TombstoneSpawner : MonoBehaviour
{
    private int EnemyCount;

    //ENEMY SETTING
    [SerializeField] private int MaxEnemy = 2;

    //GAME OBJECT
    public GameObject zombies;
    public GameObject mummy;
    public GameObject zombiesAxe;
    public GameObject mummyT;
    public GameObject effect;

    //SPAWN Y OFFSET
    [SerializeField] private float yOffset;

    //WEIRD SFX
    private AudioSource weirdSFX;

    void Start()
    {
        //GET WEIRD SFX
        AudioSource[] audios = GetComponents<AudioSource>();
        weirdSFX = audios[0];
    }

    // Update is called once per frame
    void Update()
    {
        // Unlike the crawly spawner, state 100 doesn't stop this one.
        if (globalCS.gGameState == 0)
        {
            return;
        }

        if (globalCS.gPause == 1)
        {
            return;
        }

        if (CS_StartLevel1.globalEnemyCount < CS_StartLevel1.globalMaxEnemy)
        {
            if (EnemyCount < MaxEnemy)
            {
                SpawnZombie();
            }

            // With the local quota full, a 1-in-49999 roll per frame resets it so another pair can
            // spawn, while globalEnemyCount keeps counting.
            if (EnemyCount >= MaxEnemy && Random.Range(1, 50000) == 5)
            {
                EnemyCount = 0;
            }
        }
    }

    void SpawnZombie()
    {
        //***新增效果***
        if (!IsInvoking("SpawnIt") && Random.Range(1, 500) == 10)
        {
            Instantiate(effect, new Vector3(transform.position.x, transform.position.y - yOffset, transform.position.z - 5), Quaternion.identity);
            // A 1-in-499 roll per frame leads here. IsInvoking stops a second SpawnIt from being
            // queued during the 1.5 second delay, so each effect yields one enemy.
            Invoke("SpawnIt", 1.5f);
        }
    }

    void SpawnIt()
    {
        //PLAY WEIRD SOUND CONDITION
        if (Random.Range(1, 200) == 5 && !weirdSFX.isPlaying)
        {
            // The sound plays at most 1 time in 199 spawns, and the isPlaying check means a clip
            // still sounding is not restarted.
            weirdSFX.Play();
        }
        // END OF WEIRD SOUND CONDITION

        float newZ = Random.Range(0.01f, 500f);

        // Integer Random.Range excludes 5, so id is 1 to 4 with equal odds.
        var id = Random.Range(1, 5);

        if (id == 1)
        {
            Instantiate(mummy, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else if (id == 2)
        {
            Instantiate(zombies, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else if (id == 3)
        {
            Instantiate(zombiesAxe, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else if (id == 4)
        {
            Instantiate(mummyT, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else
        {
            Instantiate(mummyT, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }

        // Both counts rise together, but only the local one is ever reset.
        EnemyCount = EnemyCount + 1;
        CS_StartLevel1.globalEnemyCount++;
    }
}
