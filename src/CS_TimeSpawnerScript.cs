/*
 * Spawn creates the spawn effect at this position, then one of four enemy prefabs chosen at
 * random, each at a random depth. Nothing in this class calls Spawn itself, and it keeps no count
 * of what it has spawned.
 */
using UnityEngine;
using DG.Tweening;

public class CS_TimeSpawnerScript : MonoBehaviour
{

    //GAMEOBJECT
    [Header("Game Objects")]

    [SerializeField]
    private GameObject EnemyPrefab1;

    [SerializeField]
    private GameObject EnemyPrefab2;

    [SerializeField]
    private GameObject EnemyPrefab3;

    [SerializeField]
    private GameObject EnemyPrefab4;

    [SerializeField]
    private GameObject SpawnEffect;

    int enemyID;

    public void Spawn()
    {
        //***新增遊戲效果***
        Instantiate(SpawnEffect, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);

        // The depth lies between 0.01 and 500, so enemies spawned here rarely share a z.
        float newZ = Random.Range(0.01f, 500f);

        // Integer Random.Range excludes its upper bound, so enemyID is 1, 2, 3 or 4, each with a
        // 1-in-4 chance.
        enemyID = Random.Range(1, 5);

        if (enemyID == 1)
        {
            Instantiate(EnemyPrefab1, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }else if (enemyID == 2)
        {
            Instantiate(EnemyPrefab2, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else if (enemyID == 3)
        {
            Instantiate(EnemyPrefab3, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else if (enemyID == 4)
        {
            Instantiate(EnemyPrefab4, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }
        else
        {
            Instantiate(EnemyPrefab4, new Vector3(transform.position.x, transform.position.y, newZ), transform.rotation);
        }


    }
}
