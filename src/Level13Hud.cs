/*
 * Shows a HUD counter whose right-hand number grows longer step by step, then reads "err" and
 * hides. Start caches the Text on this GameObject and starts BlinkText. It plays no sound, yet it
 * disables an AudioSource at the end, so one must be on the same GameObject for that step to run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class Level13Hud : MonoBehaviour
{
    Text flashingText;

    void Start()
    {
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }
    /// <summary>
    /// Timing: "0/9" holds for 7 s, the next twelve strings 1 s each, the last three 0.2 s each,
    /// and "err" 1 s. That is 20.6 s in all.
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
            flashingText.text = "0/99999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/9999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/99999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999999999999";
            yield return new WaitForSeconds(1);
            // The right-hand side jumps from 12 to 14 nines here. From this point each string
            // holds only 0.2 s, so the growth speeds up.
            flashingText.text = "0/99999999999999";
            yield return new WaitForSeconds(1);
            flashingText.text = "0/999999999999999";
            yield return new WaitForSeconds(.2f);
            flashingText.text = "0/99999999999999999";
            yield return new WaitForSeconds(.2f);
            flashingText.text = "0/999999999999999999";
            yield return new WaitForSeconds(.2f);
            flashingText.text = "err";
            yield return new WaitForSeconds(1f);
            // Both components are disabled, but the loop keeps running and writes the counter into
            // the hidden Text.
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
