/*
 * After delay seconds from Start, starts a white fade to targetScene at fadeSpeed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SceneChangeTimerFade : MonoBehaviour
{

    public string targetScene;
    public float delay;
    public float fadeSpeed;

    void Start()
    {
        StartCoroutine(LoadLevelAfterDelay(delay));
    }

    IEnumerator LoadLevelAfterDelay(float delay)
    {
        // The wait counts scaled time, so with a time scale of zero it never ends.
        yield return new WaitForSeconds(delay);
        Initiate.Fade(targetScene, Color.white, fadeSpeed);

    }
}
