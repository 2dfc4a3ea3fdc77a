/*
 * Shows a timed series of captions for one level. The first five use the Talk and Talk2 clips. The
 * last two switch to DarkTalk and DarkTalk2 after 30 s pauses. Start caches the Text and
 * AudioSource on this GameObject and starts BlinkText. After the final caption both components are
 * disabled, while the loop keeps running on this enabled behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl4 : MonoBehaviour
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
    /// Timing: the first caption appears after 2 s, each caption holds 3 s, and the early gaps are
    /// 1, 1, 2 and 5 s. The full pass takes 92 s before hiding.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(2f);
            flashingText.text = "Wow!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "This place is even bigger than the previous one!";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(1);
            flashingText.text = "I'm sure you can do it though!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(2);
            flashingText.text = "Try not to get lost!";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "Not to worry though, I'll be right here!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            // The 30 s gaps before each dark line make up 60 of the 92 s in one pass.
            yield return new WaitForSeconds(30f);
            flashingText.text = "Pathetic.";
            audioSource.PlayOneShot(DarkTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(30f);
            flashingText.text = "Disgusting.";
            audioSource.PlayOneShot(DarkTalk2, 1f);
            yield return new WaitForSeconds(3f);
            // Disabling both components hides the text. The loop then starts again at the top
            // without showing anything.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
