/*
 * Clicking yourButton restores normal time, loads the MainMenu scene, destroys the pause object
 * and unpauses audio.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class QuitToMainMenu : MonoBehaviour
{

    public Button yourButton;

    public GameObject pause;
    void Start()
    {

        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);

    }

    void TaskOnClick()
    {
        // Time scale and AudioListener.pause are global and survive scene loads, so both are reset
        // here.
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
        Destroy(pause);
        AudioListener.pause = false;

    }

}
