/*
 * Plays this object's AudioSource when E is released while the inherited playerInside flag is set.
 */
using UnityEngine;

public class DoorLocked : PlayerTrigger
{

    void Update()
    {
        if (playerInside && Input.GetKeyUp(KeyCode.E))
        {
            gameObject.GetComponent<AudioSource>().Play();

        }
    }
}
