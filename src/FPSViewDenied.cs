/*
 * Plays the Denied clip through this object's AudioSource each time the zoom button is pressed.
 */
using UnityEngine;

public class FPSViewDenied : MonoBehaviour
{
    public AudioClip Denied;
    AudioSource audioSource;


    void Start()
    {
        audioSource= GetComponent<AudioSource>(); 
    }

    void Update()
    {
        if (Input.GetButtonDown("zoom"))
        {
            audioSource.PlayOneShot(Denied, 1f);
        }

    }
}
