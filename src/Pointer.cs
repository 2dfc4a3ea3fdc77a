using UnityEngine;

public class Pointer : MonoBehaviour
{
    public Transform target;
    public float speed;
    void Update()
    {
        // Determine which direction to rotate towards
        Vector3 targetDirection = target.position - transform.position;

        // The step size is equal to speed times frame time.
        float singleStep = speed * Time.deltaTime;

        // singleStep is in radians, e.g. speed 2 at 0.016 s per frame turns 0.032 rad.
        Vector3 newDirection = Vector3.RotateTowards(transform.forward, targetDirection, singleStep, 1);
        Debug.DrawRay(transform.position, newDirection, Color.red);
        transform.rotation = Quaternion.LookRotation(newDirection);

    }
}
