/*
 * Loads destinationScene at once when any collider enters this trigger, with no fade and no check
 * of what entered.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChangeOnCollisionNoF : MonoBehaviour
{

    public string destinationScene;


    void OnTriggerEnter(Collider other)
    {
        SceneManager.LoadScene(destinationScene);
    }
}
