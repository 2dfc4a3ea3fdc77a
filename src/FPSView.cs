/*
 * Each release of the zoom button flips isFPS and plays fpsSound; every frame, camera2 and fpIcon
 * are enabled or disabled to match isFPS.
 */
using UnityEngine.UI;
using UnityEngine;

public class FPSView : MonoBehaviour
{
    public Camera camera2;
    public bool isFPS;
    public AudioClip fpsSound;
    AudioSource audioSource;
    public RawImage fpIcon;


    void Start()
    {

        // Requires an AudioSource on this GameObject for PlayOneShot.
        audioSource= GetComponent<AudioSource>(); 

        

    }

    void Update()
    {

        if (Input.GetButtonUp("zoom"))
        {
            isFPS = !isFPS;
            audioSource.PlayOneShot(fpsSound, 1f);
        }

        // Reapplied every frame, so isFPS changed elsewhere also takes effect.
        if (isFPS == true)
        {
           camera2.enabled = true; fpIcon.enabled = true;
            
        }
        else
        {
           camera2.enabled = false; isFPS = false; fpIcon.enabled = false; 
 
        }

    }
}
