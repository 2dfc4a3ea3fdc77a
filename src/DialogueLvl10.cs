/*
 * Shows short uppercase lines, each with a voice clip, from one coroutine that Start launches
 * after caching the Text and AudioSource on this GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl10 : MonoBehaviour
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
        // Cached before StartCoroutine because the coroutine reaches its first text write before
        // Start returns.
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    /// <summary>
    /// Timeline of one pass: "AGAIN" at 3 s, "DON'T GET TOO CLOSE" at 6 s, a 30 s pause, "HELP" at
    /// 39 s, "DON'T STOP" at 45 s, "HSSSSSSSSS" at 60 s, "NO" at 66 s and "WHAT" at 72 s, with both
    /// components disabled at 78 s.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "AGAIN";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = "DON'T GET TOO CLOSE";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(30);
            flashingText.text = "HELP";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "DON'T STOP";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            // The blank text is set twice around two 6 s waits, so the screen stays empty for 12
            // s, from 48 s to 60 s.
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(6);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(6);
            flashingText.text = "HSSSSSSSSS";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "NO";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "WHAT";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            // Disabling hides the text; the while loop still starts another pass, writing to the
            // disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
