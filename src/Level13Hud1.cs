/*
 * Runs the same counter pattern as Level13Hud: a right-hand number of nines grows each step, then
 * shows "err" and hides. The timing is the same, but the digit counts grow faster from the eighth
 * step on. Start caches the Text and starts BlinkText. The final step disables an AudioSource, so
 * one must be on this GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class Level13Hud1 : MonoBehaviour
{
    Text flashingText;

    void Start()
    {
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }
    /// <summary>
    /// Nine counts per step: 1 to 7 one at a time, then 9, 11, 14, 18, then 19 to 23. The timing is
    /// 7 s, then 1 s steps, three 0.2 s steps and 1 s of "err", 20.6 s per pass.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = "0/9";
            yield return new WaitForSeconds(7f);
            flashingText.text = "0/99";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/9999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/99999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/9999999";
            yield return new WaitForSeconds(1);
            // This is the first step that skips a digit count, from 7 to 9 nines. The skips widen
            // to 4 nines by the 18-nine string.
            flashingText.text = "0/999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/99999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/99999999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999999999999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/9999999999999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/99999999999999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999999999999999999999";
            yield return new WaitForSeconds(.2f);
            flashingText.text = "0/9999999999999999999999";
            yield return new WaitForSeconds(.2f);
            flashingText.text = "0/99999999999999999999999";
            yield return new WaitForSeconds(.2f);
            flashingText.text = "err";
            yield return new WaitForSeconds(1f);
            // The loop repeats after hiding, writing into the disabled Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
