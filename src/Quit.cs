/*
 * Clicking yourButton quits the application and then starts this object's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quit : MonoBehaviour 
{

    public Button yourButton;

     void Start()
     {
         Button btn = yourButton.GetComponent<Button>();
         btn.onClick.AddListener(TaskOnClick);
     }

     void TaskOnClick()
     {
         // In the editor Application.Quit does nothing, so there only the sound is heard.
         Application.Quit();
         gameObject.GetComponent<AudioSource>().Play();
     }
}
