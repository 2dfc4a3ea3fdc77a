/*
 * On trigger entry by any collider, disables its own collider, starts a black fade to
 * destinationScene at FadeSpeed, and plays the Transition clip at AudioVolume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChangeOnCollision : MonoBehaviour
{
    public float FadeSpeed;
    public float AudioVolume;
    public string destinationScene;
    public AudioClip Transition;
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
        // Disabling the collider first means later entries raise no more trigger events while the
        // fade runs.
        m_collider.enabled = false;
        Initiate.Fade(destinationScene, Color.black, FadeSpeed);
        audioSource.PlayOneShot(Transition, AudioVolume);


    }
}
