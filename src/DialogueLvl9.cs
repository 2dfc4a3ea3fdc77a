/*
 * Shows two captions for one level, the first including the name of the operating-system account
 * running the game. Start caches the Text and AudioSource on this GameObject and starts BlinkText.
 * After the second caption both components are disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl9 : MonoBehaviour
{
    Text flashingText;
    public AudioClip Talk;
    public AudioClip Talk2;
    public AudioClip DarkTalk;
    public AudioClip DarkTalk2;
    public AudioClip BlackTalk;
    public AudioClip BlackTalk2;
    AudioSource audioSource;
    public static string UserName
    {
        get;
    }

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(3f);
            // System.Environment.UserName is read each time this line runs, and its value is put
            // straight into the caption between "Wow! " and "!".
            flashingText.text = "Wow! " + System.Environment.UserName + "!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "You've made it really far!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            // After hiding, the loop starts again 3 s later and rebuilds the greeting in the
            // disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
