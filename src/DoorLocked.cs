using UnityEngine;

public class DoorLocked : MonoBehaviour
{

    void OnTriggerStay(Collider DoorTrigger)
    {
        if (DoorTrigger.gameObject.CompareTag("Player") && Input.GetKeyUp(KeyCode.E))
        {
            // This class only plays the locked sound when the Player releases E.
            gameObject.GetComponent<AudioSource>().Play();

        }
    }
}
