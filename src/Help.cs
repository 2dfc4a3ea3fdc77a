/*
 * Clicking yourButton shows uiScreen, and the click listener is registered in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Help : MonoBehaviour
{

    public Button yourButton;

    public GameObject uiScreen;

    void Start()
    {
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        uiScreen.SetActive(true);
        Debug.Log("LALAL");
    }
}
