/*
 * Toggles this object's Light on and off without end, waiting a random time between minWaitTime
 * and maxWaitTime seconds before each toggle.
 */
using UnityEngine;
using System.Collections;

public class FlickeringLight : MonoBehaviour
{
    private Light testLight;
    public float minWaitTime;
    public float maxWaitTime;

    void Start()
    {
        // A Light must be on the same object, since the coroutine uses this reference on its first
        // toggle.
        testLight = GetComponent<Light>();
        StartCoroutine(Flashing());

    }
    IEnumerator Flashing()
    {
        while (true)
        {
            yield return new WaitForSeconds(Random.Range(minWaitTime, maxWaitTime));
            // Toggling, rather than setting a value, means the pattern starts from whatever state
            // the light had.
            testLight.enabled = !testLight.enabled;
        }
    }

}
