using UnityEngine;
using UnityEngine.SceneManagement;

public class CS_MoveBullet : MonoBehaviour
{


    public float maxSpeed = 5f;
    public Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Horizontal speed is 5 × maxSpeed, e.g. 25 with the default 5; vertical velocity is kept.
        this.GetComponent<Rigidbody2D>().velocity = new Vector2(5 * maxSpeed, this.GetComponent<Rigidbody2D>().velocity.y);
    }
}
