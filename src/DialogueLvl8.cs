/*
 * Shows two captions for one level, both with the Talk clip, then disables the Text and
 * AudioSource on this GameObject. Start caches both components and starts BlinkText. The loop
 * keeps going afterward because this behaviour stays enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl8 : MonoBehaviour
{
    Text flashingText;
    public AudioClip Talk;
    public AudioClip Talk2;
    public AudioClip DarkTalk;
    public AudioClip DarkTalk2;
    public AudioClip BlackTalk;
    public AudioClip BlackTalk2;
    AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }
    /// <summary>
    /// Timing: 8 s before the first caption, 3 s display, a 5 s blank, then 3 s for the second.
    /// That is 19 s per pass before hiding.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(8f);
            flashingText.text = "You should stay here.";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "It's okay.";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            // After this the loop repeats with the text no longer shown.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
