/*
 * Turns this object each frame toward target's rotation by at most speed degrees per second.
 */
using UnityEngine;

public class RotateTowards : MonoBehaviour
{

    public Transform target;
    public float speed;

    void Update()
    {

        // For example, speed 90 at 0.02 s per frame allows a 1.8 degree step.
        float step = speed * Time.deltaTime;

        transform.rotation = Quaternion.RotateTowards(transform.rotation, target.rotation, step);
    }
}
