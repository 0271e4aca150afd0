/*
 * Each frame turns this object about the z axis so its local x axis points at Target, taking the
 * angle from atan2 of the offset.
 */
using UnityEngine;

public class CS_TagetIndicator : MonoBehaviour
{
    [SerializeField] private Transform Target;


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 to = Target.position - transform.position;

        float ang = Mathf.Atan2(to.y, to.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(ang, Vector3.forward);


    }
}
