/*
 * Plays a timed run of captions for one level. Start caches the Text and AudioSource on this
 * GameObject and starts BlinkText as a coroutine. Each step writes a line into the Text, usually
 * plays a clip through the source, then waits. Several steps also show the ScreenFlash object for
 * a moment. After the last line both components are disabled, but this behaviour stays enabled, so
 * the loop keeps running against the hidden Text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueLvl19 : MonoBehaviour
{
    /// <summary>
    /// Text on the same GameObject, found in Start. Every caption is written here, and an empty
    /// string is the blank gap between lines.
    /// </summary>
    Text flashingText;
    /// <summary>
    /// Clips are set in the Inspector. BlinkText picks one per caption and plays it with
    /// PlayOneShot, which layers it over anything the source is already playing.
    /// </summary>
    public AudioClip Talk;
    public AudioClip Talk2;
    public AudioClip DarkTalk;
    public AudioClip DarkTalk2;
    public AudioClip BlackTalk;
    public AudioClip BlackTalk2;
    public AudioClip Glitch;
    public AudioClip Glitch2;
    public AudioClip Glitch3;
    public AudioClip Glitch4;
    public AudioClip Glitch5;
    AudioSource audioSource;
    /// <summary>
    /// The object is switched on and off around the glitch clips to make a flash. It must be
    /// assigned for those steps to run.
    /// </summary>
    public GameObject ScreenFlash;

    /// <summary>
    /// Both fields are cached before the coroutine starts, because BlinkText uses them from its
    /// first step.
    /// </summary>
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }
    public IEnumerator BlinkText()
    {
        // The loop has no exit. The coroutine stops only when this behaviour or its GameObject
        // stops running.
        while (true)
        {
            flashingText.text = ("");
            // The first caption appears 7 s after Start.
            yield return new WaitForSeconds(7);
            flashingText.text = "Hi! I'm her";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(1);
            flashingText.text = "";
            yield return new WaitForSeconds(.5f);
            flashingText.text = "TO";
            audioSource.PlayOneShot(BlackTalk, 1f);
            yield return new WaitForSeconds(1);
            flashingText.text = "";
            yield return new WaitForSeconds(2f);
            flashingText.text = "Help!!!";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "I TRIED";
            audioSource.PlayOneShot(Glitch3, 1f);
            // The flash pattern: the glitch clip starts, ScreenFlash turns on 0.4 s later and off
            // 0.4 s after that. "I TRIED" stays up for the whole 0.8 s, and "to" replaces it the
            // moment the flash ends.
            yield return new WaitForSeconds(.4f);
            ScreenFlash.SetActive(true);
            yield return new WaitForSeconds(.4f);
            ScreenFlash.SetActive(false);
            flashingText.text = "to";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(.5f);
            flashingText.text = "STOP";
            audioSource.PlayOneShot(BlackTalk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "just get to the end of this level!";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(4);
            flashingText.text = "Hurry UP!";
            audioSource.PlayOneShot(DarkTalk, 1f);
            yield return new WaitForSeconds(3f);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "I don't think you understand what's happening.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "MOVING";
            // A volume scale of 0.4 makes this glitch quieter than the 1f voice clips. Glitch4 and
            // Glitch5 below use 0.2 and 0.3.
            audioSource.PlayOneShot(Glitch, 0.4f);
            yield return new WaitForSeconds(.4f);
            ScreenFlash.SetActive(true);
            yield return new WaitForSeconds(.4f);
            ScreenFlash.SetActive(false);
            // After the flash, "MOVING" stays up another 3 s, 3.8 s in total from when it
            // appeared.
            yield return new WaitForSeconds(3);
            flashingText.text = "I don't want to go on.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "Please.";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "I'm really afraid.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            // No caption goes with this flash. The text stays empty through the glitch and flash,
            // and the next line appears only as ScreenFlash turns off.
            audioSource.PlayOneShot(Glitch2, 1f);
            yield return new WaitForSeconds(.4f);
            ScreenFlash.SetActive(true);
            yield return new WaitForSeconds(.4f);
            ScreenFlash.SetActive(false);
            flashingText.text = "FUCK!";
            audioSource.PlayOneShot(Glitch3, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "Nobody.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "asnt wihwob";
            audioSource.PlayOneShot(Glitch4, 0.2f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "swa idte didt oly";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "None of this matters.";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            // "it's too" plays no clip. Glitch5 starts 1 s later with "LATE", which then stays on
            // screen for 15 s.
            flashingText.text = "it's too";
            yield return new WaitForSeconds(1);
            flashingText.text = "LATE";
            audioSource.PlayOneShot(Glitch5, 0.3f);
            yield return new WaitForSeconds(15);
            flashingText.text = "d sedysuf vink treaen";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "pahrap afithone celi";
            audioSource.PlayOneShot(Talk, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            yield return new WaitForSeconds(3);
            flashingText.text = "ntnetoi ogreor tuvep";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3);
            flashingText.text = "";
            // The longest blank gap in the script, 30 s before the final line.
            yield return new WaitForSeconds(30);
            flashingText.text = "wo tiw liat lnimer tclathuncu honedoesu";
            audioSource.PlayOneShot(Talk2, 1f);
            yield return new WaitForSeconds(3f);
            // These calls look up the same components cached in Start, then disable them, which
            // hides the text and the source. The coroutine then loops back to the top, waits 7 s
            // and runs the script again, writing into the disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
