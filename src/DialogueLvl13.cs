/*
 * Runs a short scene on one Text and AudioSource: a line heard twice, a red countdown that breaks
 * off after four numbers, then four lines with clips. Start caches both components and starts the
 * single coroutine that changes the text, its colour and the sound in order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl13 : MonoBehaviour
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
    public AudioClip Timer;
    AudioSource audioSource;
    public static string UserName { get; }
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
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "I DON'T KNOW WHAT IS HAPPENING";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            // Waiting only 0.4 s lets BlackTalk start while XtraBlackTalk may still be sounding,
            // since PlayOneShot layers clips rather than stopping the previous one; rewriting the
            // same text leaves the screen unchanged.
            yield return new WaitForSeconds(0.4f);
            flashingText.text = "I DON'T KNOW WHAT IS HAPPENING";
            audioSource.PlayOneShot(BlackTalk, 1.0f);
            yield return new WaitForSeconds(1);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            // Red starts at 7.4 s; "20." to "17." then show for one second each.
            GetComponent<Text>().color = Color.red;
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
            // The countdown stops at "17." and white is restored at 11.4 s, so the remaining lines
            // show in white.
            GetComponent<Text>().color = Color.white;
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(2);
            // The remaining lines appear at 13.4, 17.4, 22.4 and 26.4 s, and the components switch
            // off at 29.4 s.
            flashingText.text = "THAT'S NOT RIGHT";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "I'M SORRY";
            audioSource.PlayOneShot(Talk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(2);
            flashingText.text = "LET'S GO BACK";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "SHUT UP";
            audioSource.PlayOneShot(BlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            // Disabling hides the text; the while loop then runs the sequence again on the
            // disabled components.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
