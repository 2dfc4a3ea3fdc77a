/*
 * When E is released with the player inside, starts a black fade to destinationScene and plays
 * this object's sound.
 */
using UnityEngine;

public class SceneChange : PlayerTrigger
{
    public string colliderName;
    public string destinationScene;

    void Update()
    {
        if (playerInside && Input.GetKeyUp(KeyCode.E))
        {
            // Each release of E calls Fade again, so repeated presses repeat the call.
            Initiate.Fade(destinationScene, Color.black, 0.6f);
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
