using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MemCard : MonoBehaviour
{
    public bool getPrefs;

    Text flashingText;

    void Start()
    {
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    /// <summary>
    /// Shows a dotted reading message, then loads the saved level or fades back to MainMenu.
    /// </summary>
    public IEnumerator BlinkText()
    {
        //The next line is the infinite loop for the blinking text
        while (true)
        {
            //Set the UI Text component to show nothing
            flashingText.text = string.Empty;
            // Each step waits one second, so the save check comes about four seconds after each
            // pass starts.
            yield return new WaitForSeconds(1f);
            //Set the Text component to your word
            flashingText.text = "READING MEMORY CARD.";
            yield return new WaitForSeconds(1f);
            flashingText.text = "READING MEMORY CARD..";
            yield return new WaitForSeconds(1f);
            flashingText.text = "READING MEMORY CARD...";
            yield return new WaitForSeconds(1f);
            //Get Level from PlayerPrefs and Load it
            if (PlayerPrefs.HasKey("Level"))
            {
                flashingText.text = "SAVE GAME FOUND";
                yield return new WaitForSeconds(4f);
                // The Level key holds a build index, as written by SaveGame or SaveToPrefs.
                SceneManager.LoadScene(PlayerPrefs.GetInt("Level"));
                Debug.Log("Game Loaded");
            }
            else
            {
                flashingText.text = "NO SAVE GAME FOUND";
                yield return new WaitForSeconds(3f);
                Initiate.Fade("MainMenu", Color.black, 1f);
            }

            yield return new WaitForSeconds(1f);
            // Hides the text once the save check is done, before the loop's next pass.
            GetComponent<Text>().enabled = false;
        }
    }
}
