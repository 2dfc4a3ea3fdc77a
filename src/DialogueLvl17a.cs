/*
 * Types "READY FOR VOID" on the Text one word every 0.2 s after a 5 s blank, then replaces it with
 * a fixed line of digits held for 30 s before the Text and AudioSource are disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueLvl17a : MonoBehaviour
{
    Text flashingText;
    public static string UserName { get; }
    void Start()
    {
        flashingText = GetComponent<Text>();
        StartCoroutine(BlinkText());
    }

    public IEnumerator BlinkText()
    {
        while (true)
        {
            flashingText.text = string.Empty;
            yield return new WaitForSeconds(5);
            // Each step rewrites the whole string with one more word, which gives the typing
            // effect.
            flashingText.text = "READY ";
            yield return new WaitForSeconds(0.2f);
            flashingText.text = "READY FOR";
            yield return new WaitForSeconds(0.2f);
            flashingText.text = "READY FOR VOID";
            yield return new WaitForSeconds(2);
            flashingText.text = "070 073 078 065 076 076 089 032 071 079 078 069";
            yield return new WaitForSeconds(30);
            GetComponent<Text>().enabled = false;
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
