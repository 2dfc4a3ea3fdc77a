using UnityEngine;

public class PlaySoundOnInteraction : MonoBehaviour
{


    public string colliderName;
    bool playerInside;

    void OnTriggerStay(Collider other)
    {
        // Physics steps don't come every frame, so this only notes the Player and Update reads E.
        if (other.gameObject.CompareTag("Player"))
        {
            playerInside = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            playerInside = false;
        }
    }

    void Update()
    {
        // Only when a Player-tagged collider is inside and E is released.
        if (playerInside && Input.GetKeyUp(KeyCode.E))
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
