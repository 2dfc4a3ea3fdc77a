/*
 * Builds a user line on the Text in steps: after 2 s the operating-system account name is appended
 * to the "USER: " prefix, and 2 s later the local date and time, held for 30 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl17 : MonoBehaviour
{
    Text flashingText;
    public static string UserName { get; }
    void Start()
    {
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "USER: " + "";
            yield return new WaitForSeconds(2);
            flashingText.text = "USER: " + System.Environment.UserName;
            yield return new WaitForSeconds(2);
            // DateTime.Now is read once when this line runs, so the shown time stays fixed during
            // the 30 s wait.
            flashingText.text = "USER: " + System.Environment.UserName + " " + System.DateTime.Now;
            yield return new WaitForSeconds(30);
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
