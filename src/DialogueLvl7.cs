/*
 * Shows a sequence of BlackTalk and BlackTalk2 captions for one level, with a fast blinking
 * section in the middle. Start caches the Text and AudioSource on this GameObject and starts
 * BlinkText. After the last caption both components are disabled. This behaviour stays enabled, so
 * the loop goes on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl7 : MonoBehaviour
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
    /// One pass takes 64.5 s: 21 s for the first two captions and their gaps, about 11.5 s of
    /// blinking, a 15 s blank, then three more captions with 3 s and 5 s gaps.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(5f);
            flashingText.text = "WHY IS IT SO DARK";
            audioSource.PlayOneShot(BlackTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "WHY AM I TIRED";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            // Blinking section: twelve captions, each shown 0.5 s and blanked 0.5 s, with
            // BlackTalk2 replayed on every one, so a new word flashes once per second.
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            // The sixth blink uses different text with the same timing and clip, so it appears for
            // only 0.5 s among the repeats.
            flashingText.text = "I HOPE I DIE";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "";
            // The last blink is followed by a 15 s blank instead of 0.5 s, which ends the blinking
            // section.
            yield return new WaitForSeconds(15);
            flashingText.text = "IT'S SO QUIET";
            audioSource.PlayOneShot(BlackTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(3f);
            flashingText.text = "IT'S THE SPINAL FLUID";
            audioSource.PlayOneShot(BlackTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "BOILING";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3f);
            // Disabling both components hides the text, and the loop starts another pass against
            // the hidden Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
