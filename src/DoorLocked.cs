using UnityEngine;

public class DoorLocked : MonoBehaviour
{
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
        if (playerInside && Input.GetKeyUp(KeyCode.E))
        {
            // This class only plays the locked sound when the Player releases E.
            gameObject.GetComponent<AudioSource>().Play();

        }
    }
}
