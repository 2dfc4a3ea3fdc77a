using UnityEngine;

/// <summary>
/// Notes whether a Player-tagged collider is inside this trigger. Physics steps don't come every
/// frame, so the scripts built on it read E in their own Update.
/// </summary>
public abstract class PlayerTrigger : MonoBehaviour
{
    protected bool playerInside;

    void OnTriggerStay(Collider other)
    {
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
}
