using UnityEngine;

public class SceneChange : MonoBehaviour
{
    public string colliderName;
    public string destinationScene;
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
        // Fades to destinationScene when a Player-tagged collider is inside and E is released.
        if (playerInside && Input.GetKeyUp(KeyCode.E))
        {
            Initiate.Fade(destinationScene, Color.black, 0.6f);
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
