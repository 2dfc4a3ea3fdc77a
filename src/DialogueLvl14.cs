/*
 * Shows seven uppercase lines in turn, each with a voice clip, from one coroutine that Start
 * launches once the Text and AudioSource are cached. The text is cleared between lines, so each
 * line shows for 3 s and is followed by a gap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl14 : MonoBehaviour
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
        // Cached before the coroutine starts, because its first text write happens inside this
        // call.
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    /// <summary>
    /// Timeline of one pass: lines at 6, 10, 14, 18 and 22 s, a 5 s gap, then lines at 30 and 34 s;
    /// both components are disabled at 40 s.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(6);
            flashingText.text = "THIS IS NOT RIGHT";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "WHY IS EVERYTHING LIKE THIS";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "I'M SORRY";
            // "I'M SORRY" is the only line here that plays Talk rather than a BlackTalk or
            // XtraBlackTalk clip.
            audioSource.PlayOneShot(Talk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "PLEASE";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "LET'S GO";
            audioSource.PlayOneShot(BlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            // The 5 s wait makes the longest gap in the pass, from 25 s to 30 s.
            yield return new WaitForSeconds(5);
            flashingText.text = "I DON'T FEEL RIGHT";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "WE NEED TO GET OUT";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            // Disabling hides the text; the while loop still starts another pass on the disabled
            // components.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
