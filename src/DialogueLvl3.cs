/*
 * Shows four captions for one level, alternating the Talk and Talk2 clips with 3 s displays and
 * short gaps. The last line comes after a 30 s pause, then the Text and AudioSource on this
 * GameObject are disabled. The coroutine keeps looping because this behaviour itself stays
 * enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl3 : MonoBehaviour
{
    Text flashingText;
    public AudioClip Talk;
    public AudioClip Talk2;
    AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }
    /// <summary>
    /// One pass: 2 s, then three captions of 3 s each separated by 1 s gaps, a 30 s gap, and
    /// "Again." for 3 s. That is 46 s before hiding.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(2f);
            flashingText.text = "Hmm...";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "This looks very similar to the previous level.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "Oh well, we'll just do it again!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(30f);
            flashingText.text = "Again.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            // The components are disabled but the coroutine is not stopped, so the loop restarts
            // against the hidden Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
