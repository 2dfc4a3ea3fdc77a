/*
 * On any trigger entry, plays the Pickup clip once, then hides the item by disabling its collider
 * and renderer. The AudioSource stays active so the clip can finish.
 */
using UnityEngine;

public class PickUp : MonoBehaviour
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

    /// <summary>
    /// The parameter is whatever collider entered, and nothing checks that it is the player.
    /// </summary>
    void OnTriggerEnter(Collider FPSController)
    {
        audioSource.PlayOneShot(Pickup, 1f);
        m_collider.enabled = false;
        gameObject.GetComponent<Renderer>().enabled = false;
    }
}
