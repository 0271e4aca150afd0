/*
 * Rotates the object each frame by speed degrees per second about its local axes, so the default
 * spins it 40 degrees a second around y.
 */
using UnityEngine;

//This with auto-rotation
public class CFX2_AutoRotate : MonoBehaviour {

    public Vector3 speed = new Vector3(0, 40, 0);

	void Update () {
        transform.Rotate(speed * Time.deltaTime);
    }
}
