/*
 * Plays a long monologue whose gaps between lines grow over time, with one coroutine writing each
 * line into the cached Text and playing a clip through the cached AudioSource. The early lines use
 * the BlackTalk pair; from "WHAT'S TAKING SO LONG" on, the two XtraBlackTalk clips alternate. The
 * pass ends at 304 s, when both components are switched off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl15 : MonoBehaviour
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
    AudioSource audioSource;
    public static string UserName { get; }
    void Start()
    {
        // Both lookups run before StartCoroutine, since the coroutine writes flashingText before
        // its first yield.
        audioSource = GetComponent<AudioSource>();
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    /// <summary>
    /// The opening lines show at 3, 8, 13 and 15 s, and every line stays for 2 to 3 s before the
    /// text is cleared.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "WE'RE SO CLOSE I CAN FEEL IT";
            audioSource.PlayOneShot(BlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(2);
            flashingText.text = "I THINK SO ANYWAY";
            audioSource.PlayOneShot(BlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(2);
            // This line and the next form one sentence, each held for 2 s with no blank between
            // them.
            flashingText.text = "JUST COLLECT THE KEYS...";
            audioSource.PlayOneShot(BlackTalk, 1.0f);
            yield return new WaitForSeconds(2);
            flashingText.text = "AND WE'RE GOOD TO GO.";
            audioSource.PlayOneShot(BlackTalk2, 1.0f);
            yield return new WaitForSeconds(2);
            flashingText.text = string.Empty;
            // The 15 s blank from 17 s to 32 s separates the BlackTalk lines from the
            // XtraBlackTalk ones.
            yield return new WaitForSeconds(15);
            flashingText.text = "WHAT'S TAKING SO LONG";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(1);
            flashingText.text = "ARE YOU LOST?";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "YOU'RE USELESS";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            // This is the first of three 60 s pauses; the lines after them appear at 105, 207 and
            // 295 s.
            yield return new WaitForSeconds(60);
            flashingText.text = "YOU KNOW I DON'T NEED YOU RIGHT?";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            // A 30 s gap puts the next line at 138 s, and "NO." follows at 144 s.
            yield return new WaitForSeconds(30);
            flashingText.text = "ANYONE ELSE WOULD'VE DONE THIS ALREADY.";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "NO.";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(60);
            flashingText.text = "I WISH I COULD JUST STOP.";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "JUST GIVE UP.";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            // After this 10 s gap the next line shows at 226 s, and the one after it at 232 s.
            yield return new WaitForSeconds(10);
            flashingText.text = "JUST FALL IN TO THE NOTHINGESS.";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "NO MORE OF THE MUNDANITY.";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(60);
            flashingText.text = "I WONDER HOW IT IS DOWN THERE.";
            audioSource.PlayOneShot(XtraBlackTalk, 1.0f);
            yield return new WaitForSeconds(3);
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(3);
            flashingText.text = "I BET IT'S BEAUTIFUL.";
            audioSource.PlayOneShot(XtraBlackTalk2, 1.0f);
            yield return new WaitForSeconds(3);
            // The last line shows at 301 s and the components switch off at 304 s; the while loop
            // then starts another pass on the disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
