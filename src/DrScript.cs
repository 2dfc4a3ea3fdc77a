/*
 * On any collision, pushes this object's Rigidbody away from the other object with a fixed force
 * of 5000 along the direction between their positions.
 */
using UnityEngine;

public class DrScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void OnCollisionEnter(Collision other)
    {
        int colForce = 5000;

        Vector3 direction = transform.position - other.transform.position;
        // Normalizing makes the push the same at any distance, but if both positions coincide the
        // vector stays zero and no force is added.
        direction.Normalize();

        gameObject.GetComponent<Rigidbody>().AddForce(direction * colForce);
    }
}
