/*
 * Spawns enemies at this transform while the game runs unpaused. Each Update, while the shared
 * mouse count is under its cap and this spawner's own count is under MaxEnemy, SpawnObject may
 * show an effect and queue SpawnIt, which creates the enemy and bumps both counts.
 */
using UnityEngine;

public class CS_SpawnCrawlies : MonoBehaviour
{
    private int EnemyCount;

    //GAME OBJECT
    public GameObject spawnObject;
    public GameObject effect;

    //ENEMY SETTING
    [SerializeField] private int MaxEnemy = 7;
    [SerializeField] private float yOffset = 0;

    //SOUND
    public AudioClip[] Snd;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // States 0 and 100 both halt spawning.
        if (globalCS.gGameState == 0 || globalCS.gGameState == 100)
        {
            return;
        }

        if (globalCS.gPause == 1)
        {
            return;
        }

        if (CS_StartLevel1.globalMouseCount < CS_StartLevel1.globalMaxMouse)
        {
            if (EnemyCount < MaxEnemy)
            {
                SpawnObject();
            }

            // With the local quota full, a 1-in-9999 roll per frame resets it so another batch can
            // come. The global mouse count is left as is, so the global cap still applies.
            if (EnemyCount >= MaxEnemy && Random.Range(1, 10000) == 5)
            {
                EnemyCount = 0;
            }
        }
    }

    [SerializeField] private float Object_yOffset = 5;

    void SpawnObject()
    {
        //***新增效果***
        if (!IsInvoking("SpawnIt") && UnityEngine.Random.Range(1, 500) == 10)
        {
            Instantiate(effect, new Vector3(transform.position.x, transform.position.y + yOffset, transform.position.z - 5), Quaternion.identity);
            // The effect appears 1.5 seconds ahead of the enemy. IsInvoking stops another SpawnIt
            // from being queued meanwhile, and the roll above gives 1 in 499 per frame.
            Invoke("SpawnIt", 1.5f);
        }
    }


    void SpawnIt()
    {
        // Gives each enemy its own depth between 0.01 and 500.
        float newZ = Random.Range(0.01f, 500f);

        AudioSource.PlayClipAtPoint(Snd[0], new Vector3(0, 0, -8));

        Instantiate(spawnObject, new Vector3(transform.position.x, transform.position.y + Object_yOffset, newZ), transform.rotation);

        EnemyCount = EnemyCount + 1;
        CS_StartLevel1.globalMouseCount++;
    }
}
