/*
 * Waits delay seconds of scaled time from Start, then starts a black fade to targetScene at
 * fadeSpeed; it differs from the timed white fade only in color.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SceneChangeTimerFadeB : MonoBehaviour {

	public string targetScene;
	public float delay;
	public float fadeSpeed;

	void Start ()
	{
		StartCoroutine (LoadLevelAfterDelay (delay));
	}

	IEnumerator LoadLevelAfterDelay(float delay)
	{
		yield return new WaitForSeconds (delay);
		Initiate.Fade(targetScene, Color.black, fadeSpeed);

	}
}
