using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadGame : MonoBehaviour
{
    public Button yourButton;

    void Start()
    {
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        // Level holds a build index; if it was never saved, build index 1 loads.
        SceneManager.LoadScene(PlayerPrefs.GetInt("Level", 1));
        Debug.Log("Game Loaded");

        PlayerPrefs.GetInt("Level", 1);
    }

}
