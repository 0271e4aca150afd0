/*
 * One second after starting, it places the plant prefab yoffset above this object and destroys
 * this spawner 0.2 seconds later.
 */
using UnityEngine;

public class CS_SpawnPlant : MonoBehaviour
{
    //GameObject
    public GameObject plant;

    [SerializeField] private float yoffset = 1f;

    void Start()
    {
        Invoke("spawnPlant", 1.0f);
    }

    void spawnPlant()
    {
        Instantiate(plant, new Vector3(transform.position.x, transform.position.y + yoffset, transform.position.z), transform.rotation);
        Destroy(gameObject, 0.2f);
    }
}
