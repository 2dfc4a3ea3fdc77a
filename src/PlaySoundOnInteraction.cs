using UnityEngine;

public class PlaySoundOnInteraction : MonoBehaviour
{


    public string colliderName;

    void OnTriggerStay(Collider colliderName)
    {
        // Only when a Player-tagged collider is inside and E is released.
        if (colliderName.gameObject.CompareTag("Player") && Input.GetKeyUp(KeyCode.E))
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
