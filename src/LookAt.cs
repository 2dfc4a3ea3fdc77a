using UnityEngine;

public class LookAt : MonoBehaviour
{
    public Transform target;

    // Update is called once per frame
    void Update()
    {
        // Turns to face the target each frame, keeping world up as up.
        transform.LookAt(target);
    }
}
