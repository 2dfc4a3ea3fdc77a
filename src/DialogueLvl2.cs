/*
 * Shows a timed series of encouraging captions for one level, each with one of two voice clips.
 * Start caches the Text and AudioSource on this GameObject and starts BlinkText, which cycles
 * through caption, clip and wait. The blank gaps grow from 1 s to 90 s toward the end. After the
 * last caption both components are disabled. This behaviour stays enabled, so the loop continues.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl2 : MonoBehaviour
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
    /// One pass takes 205 s from Start to hiding: 2 s before the first line, 3 s captions with 1 s
    /// gaps, then gaps of 30, 15, 15, 25 and 90 s before the later lines.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(2f);
            flashingText.text = "Wow! You're doing great!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "Just do what you did before.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "When you're done...";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            // There is no blank between these two captions: this one overwrites "When you're
            // done..." directly and stays for 2 s.
            flashingText.text = "the goal should appear somewhere around here.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(2f);
            flashingText.text = "";
            yield return new WaitForSeconds(30f);
            flashingText.text = "This place is huge!";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(15f);
            flashingText.text = "You can do it!";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(15f);
            flashingText.text = "I wonder what's down below.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(25f);
            flashingText.text = "All these colours make me queasy.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            // The last gap is 90 s, so "Zzzzzz" appears about 202 s after Start.
            yield return new WaitForSeconds(90f);
            flashingText.text = "Zzzzzz";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            // Disabling the Text hides the caption for good. The loop returns to the top and
            // writes into the hidden component.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
