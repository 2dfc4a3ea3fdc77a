using UnityEngine;

public class SceneChange : MonoBehaviour
{
    public string colliderName;
    public string destinationScene;

    void OnTriggerStay(Collider colliderName)
    {
        // Fades to destinationScene when a Player-tagged collider is inside and E is released.
        if (colliderName.gameObject.CompareTag("Player") && Input.GetKeyUp(KeyCode.E))
        {
            Initiate.Fade(destinationScene, Color.black, 0.6f);
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
