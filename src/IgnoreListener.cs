using UnityEngine;

public class IgnoreListener : MonoBehaviour
{

    public AudioSource ignoreSound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Keeps this source audible while AudioListener.pause is set, as PauseResume does.
        ignoreSound.ignoreListenerPause = true;
    }
}
