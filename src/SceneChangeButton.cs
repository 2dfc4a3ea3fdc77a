/*
 * Clicking yourButton starts a black fade to destinationScene at fadeSpeed and plays this object's
 * AudioSource; a second click before the change repeats both calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

public class SceneChangeButton : MonoBehaviour
{
    public Button yourButton;
    public string destinationScene;
    public float fadeSpeed;

    // Use this for initialization
    void Start()
    {
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        Initiate.Fade(destinationScene, Color.black, fadeSpeed);
        gameObject.GetComponent<AudioSource>().Play();
    }
}
