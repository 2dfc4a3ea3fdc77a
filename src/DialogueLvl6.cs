/*
 * Shows three one-word captions twice in a row, each with a BlackTalk or BlackTalk2 clip. Start
 * caches the Text and AudioSource on this GameObject and starts BlinkText. After the sixth caption
 * both components are disabled, and the loop continues on this still-enabled behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl6 : MonoBehaviour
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
    /// Each caption follows a 5 s blank and stays for 3 s. Six captions at 8 s each make 48 s per
    /// pass. BlackTalk goes with "IS", BlackTalk2 with the other two words.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = ("");
            yield return new WaitForSeconds(5f);
            flashingText.text = "IS";
            audioSource.PlayOneShot(BlackTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "THIS";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "IS";
            audioSource.PlayOneShot(BlackTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "THIS";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(5);
            flashingText.text = "NORMAL";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3f);
            // The text is hidden here, but the coroutine keeps cycling into the disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
