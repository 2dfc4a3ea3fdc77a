/*
 * Shows "Again." and then a red on-screen countdown from 20 to 0 with a tick sound per number,
 * followed by a closing line. One coroutine, started from Start after the Text and AudioSource are
 * cached, changes the text, its colour and the clips in order. The colour is set to red before the
 * countdown and back to white after it, so only the digits appear in red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl11 : MonoBehaviour
{
    Text flashingText;
    public AudioClip Talk;
    public AudioClip Talk2;
    public AudioClip DarkTalk;
    public AudioClip DarkTalk2;
    public AudioClip BlackTalk;
    public AudioClip BlackTalk2;
    public AudioClip XtraBlackTalk;
    public AudioClip XtraBlackTalk2;
    /// <summary>
    /// Played once per countdown step, so 21 ticks sound in each pass.
    /// </summary>
    public AudioClip Timer;
    AudioSource audioSource;
    public static string UserName { get; }
    void Start()
    {
        // Must run before StartCoroutine, since the coroutine writes flashingText before its first
        // yield.
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    /// <summary>
    /// Each pass lasts 36 s: 3 s blank, "Again." for 3 s, 3 s blank, 21 one-second countdown steps,
    /// 3 s blank and the closing line for 3 s.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "Again.";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            // GetComponent<Text>() returns the same component as flashingText, so this colour
            // change applies to the countdown digits written next.
            GetComponent<Text>().color = Color.red;
            // Each step waits 1 second, so the countdown takes one second per shown number. With
            // the first number appearing after 9 seconds, "0." shows at about 29 seconds.
            flashingText.text = "20.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "19.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "18.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "17.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "16.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "15.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "14.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "13.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "12.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "11.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "10.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "9.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "8.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "7.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "6.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "5.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "4.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "3.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "2.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = "1.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            // The last step shows "0." and waits its second like the others, so the colour resets
            // at 30 s.
            flashingText.text = "0.";
            audioSource.PlayOneShot(Timer, 1.0f);
            yield return new WaitForSeconds(1);
            // Restoring white keeps the closing line from showing in the countdown's red.
            GetComponent<Text>().color = Color.white;
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            // Shown at 33 s, three seconds after the countdown ends.
            flashingText.text = "That was pathetic.";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            // At 36 s both components are disabled, which hides the text; the while loop still
            // starts another pass on the disabled components.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
