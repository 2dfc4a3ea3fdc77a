/*
 * On trigger entry, plays the Pickup clip and disables the collider, renderer and first child
 * Light. It then destroys the first child ParticleSystem component. The GameObject and its
 * AudioSource stay alive so the clip finishes.
 */
using UnityEngine;

public class PickUpKey : MonoBehaviour
{

    public AudioClip Pickup;
    private AudioSource audioSource;
    private Collider m_collider;

    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        m_collider = GetComponent<Collider>();

    }

    void OnTriggerEnter(Collider FPSController)
    {
        Debug.Log("Collided");
        audioSource.PlayOneShot(Pickup, 1f);
        m_collider.enabled = false;
        gameObject.GetComponent<Renderer>().enabled = false;
        gameObject.GetComponentInChildren<Light>().enabled = false;
        // This destroys only the ParticleSystem component and leaves the GameObject that holds it.
        Destroy(GetComponentInChildren<ParticleSystem>());
    }
}
