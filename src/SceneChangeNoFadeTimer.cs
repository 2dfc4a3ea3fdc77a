/*
 * After delay seconds of scaled time from Start, loads targetScene directly, with no fade.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SceneChangeNoFadeTimer : MonoBehaviour {

	public string targetScene;
	public float delay;

	void Start ()
	{
		// The delay is passed in at start, so later changes to the field do not alter a wait
		// already running.
		StartCoroutine (LoadLevelAfterDelay (delay));
	}

	IEnumerator LoadLevelAfterDelay(float delay)
	{
		yield return new WaitForSeconds (delay);
		SceneManager.LoadScene (targetScene);

	}
}
