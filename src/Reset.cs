/*
 * Clicking yourButton restores normal time and loads the build index saved under the PlayerPrefs
 * key Level, or index 1 if none was saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reset : MonoBehaviour
{

    public Button yourButton;

    void Start()
    {
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }


    void TaskOnClick()
    {
        // The time scale is global and survives the load, so it is reset first.
        Time.timeScale = 1f;
        SceneManager.LoadScene(PlayerPrefs.GetInt("Level", 1));
        Debug.Log("Game Loaded");
        PlayerPrefs.GetInt("Level", 1);
    }

}
