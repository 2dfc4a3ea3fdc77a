/*
 * Loads destinationScene at once when an object named FPSController stays in this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChangeNoFade : MonoBehaviour
{

    public string destinationScene;

    void OnTriggerStay(Collider col)
    {
        // The name comparison is exact and case-sensitive.
        if (col.gameObject.name == "FPSController")
        {
            SceneManager.LoadScene(destinationScene);
        }
    }
}
