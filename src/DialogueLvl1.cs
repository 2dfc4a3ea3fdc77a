/*
 * Plays a timed monologue: Start caches the Text and AudioSource on this GameObject and starts one
 * coroutine that writes each line into the Text, plays a clip with it and waits before the next.
 * The two public clips alternate line by line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl1 : MonoBehaviour
{
    Text flashingText;
    public AudioClip Talk;
    public AudioClip Talk2;
    AudioSource audioSource;

    void Start()
    {
        // These lookups must come before StartCoroutine, because the coroutine runs up to its
        // first yield at once and writes flashingText immediately.
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    /// <summary>
    /// Timeline of one pass: "Hi!" at 3 s, the next lines at 7, 11, 15 and 17 s, then "Hurry up!"
    /// at 50 s, "Still here huh?" at 83 s and "Zzzzzz" at 176 s.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "Hi! I'm here to help you!";
            audioSource.PlayOneShot(Talk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "Remember to eat well.";
            audioSource.PlayOneShot(Talk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "Take your medicine too.";
            audioSource.PlayOneShot(Talk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "When you're done...";
            audioSource.PlayOneShot(Talk2, 1.0f);
            yield return new WaitForSeconds(2);
            flashingText.text = "just get to the end of this level!";
            audioSource.PlayOneShot(Talk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(30);
            flashingText.text = "Hurry up!";
            audioSource.PlayOneShot(Talk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(30);
            flashingText.text = "Still here huh?";
            audioSource.PlayOneShot(Talk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(90);
            flashingText.text = "Zzzzzz";
            audioSource.PlayOneShot(Talk2, 1.0f);
            yield return new WaitForSeconds(3);
            // Switching both components off at 179 s hides the text; the while loop then begins
            // another pass on the disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
